/*
 * Holds the theme editor's state: the application's theme dictionary as Root, the dictionaries
 * reached by traversing MergedDictionaries from it, the dictionary being edited, and the highlight
 * flag. It listens to the application and rebuilds all of this whenever Theme changes, resetting
 * the selection to Root.
 */
using System.Windows;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using TELTATRO.CoreKit;
using TELTATRO.WpfKit;

namespace TELTATRO.ThemeEditorKit
{
	/// <summary>
	/// Provides view model services for the theme editor.
	/// </summary>
	public class ThemeEditorViewModel : PropertyChangedBase
	{
		public ThemeEditorViewModel(WpfApplication app)
		{
			app.PropertyChanged += App_PropertyChanged;
			Init(app);
		}

		private void App_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			if (e.PropertyName == nameof(WpfApplication.Theme))
			{
				Init((WpfApplication)sender);
			}
		}

		private void Init(WpfApplication app)
		{
			Root = app.ThemeResourceDictionary;

			// The collection is created once and then refilled, so bindings to Dictionaries keep
			// the same instance across theme changes.
			if (Dictionaries == null)
			{
				Dictionaries = new ObservableCollection<ResourceDictionary>();
			}

			Dictionaries.Clear();
			Dictionaries.AddRange(Root.Traverse(x => x.MergedDictionaries));

			// Each theme change moves the selection back to the root dictionary.
			SelectedDictionary = Root;
		}

		public bool Highlight
		{
			get => _highlight;
			set => SetProperty(ref _highlight, value);
		}

		public ResourceDictionary SelectedDictionary
		{
			get => _selectedDictionary;
			set => SetProperty(ref _selectedDictionary, value);
		}

		public ResourceDictionary Root
		{
			get;
			private set;
		}

		public ObservableCollection<ResourceDictionary> Dictionaries
		{
			get;
			private set;
		}

		private bool _highlight;
		private ResourceDictionary _selectedDictionary;
	}
}
