/*
 * Lets the user view and edit single entries of a theme resource dictionary as XAML, showing the
 * selected value on a Border through typed previewers. Selecting an entry pushes its value from
 * the view model's SelectedDictionary into the matching previewer, then serializes the previewer's
 * value into the code editor. Apply parses the edited XAML, requires it to match the same
 * previewer type as the original, and stores it back through PreviewResource. When highlighting is
 * on, an overlay dictionary merged into the application resources maps the selected key to the
 * previewer's highlight value. The same class also handles the save, reset, import and
 * highlight-toggle commands.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Windows;
using System.Windows.Controls;

using WinForms = System.Windows.Forms;

using TELTATRO.CoreKit;
using TELTATRO.AppKit;
using TELTATRO.WpfKit;
using TELTATRO.CodeEditorKit;
using TELTATRO.ThemeEditorKit.Previewers;
using TELTATRO.ThemeEditorKit.Extensions;

namespace TELTATRO.ThemeEditorKit
{
	/// <summary>
	/// Interaction logic for ThemeDictionaryEditor.xaml
	/// </summary>
	public partial class ThemeDictionaryEditor : TELTATRO.WpfKit.PaneView
	{
		public ThemeDictionaryEditor()
		{
			InitializeComponent();

			// All previewers drive the one _preview Border, each through a different property, so
			// showing one entry resets the properties of the others.
			_previewers = new List<IResourcePreviewer>();
			_previewers.Add(new BackgroundPreviewer(_preview));
			_previewers.Add(new CornerRadiusPreviewer(_preview));
			_previewers.Add(new MarginPreviewer(_preview));

			// Subscribing here routes changes of the Highlight flag to OnHighlightChanged.
			ThemeEditorViewModel vm = new ThemeEditorViewModel(WpfApplication.Shared);
			vm.PropertyChanged += ViewModel_PropertyChanged;

			DataContext = vm;

			// CodeEditor casts this child back, so putting any other type here would make
			// CodeEditor null.
			_host.Child = new CodeEditorView();
		}

		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();

			// The first load happens here because the selection handler ignores events that arrive
			// before the control is loaded.
			LoadSelectedItem();
		}

		private void ViewModel_PropertyChanged(
			object sender,
			System.ComponentModel.PropertyChangedEventArgs e)
		{
			if (e.PropertyName == nameof(ThemeEditorViewModel.Highlight))
			{
				OnHighlightChanged();
			}
		}

		private void ResourceDictionaryView_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (IsLoaded == false)
			{
				return;
			}

			// A pure deselection, with no added items, leaves the preview and the editor text as
			// they were.
			if (e.AddedItems.Count > 0)
			{
				LoadSelectedItem();
			}
		}

		private void Apply_Click(object sender, RoutedEventArgs e)
		{
			if (_resourceDictionaryView.SelectedItem == null)
			{
				return;
			}

			// The list items are expected to be DictionaryEntry values; this cast sits outside the
			// try, so a wrong item type is not routed to the error pane.
			var resourceEntry = (System.Collections.DictionaryEntry)
				_resourceDictionaryView.SelectedItem;

			string newXaml = CodeEditor.Text;
			try
			{
				// HACK: Not sure why but the editor doesn't like implicit
				// namespaces, so we add the default here
				XNamespace ns = "http://schemas.microsoft.com/winfx/2006/xaml/presentation";
				// Malformed XML throws here, and the catch below shows the message in the error
				// pane.
				XDocument doc = XDocument.Parse(newXaml);
				doc.Root.Name = ns + doc.Root.Name.LocalName;
				newXaml = doc.ToString();

				object newResource = System.Windows.Markup.XamlReader.Parse(newXaml);

				if (newResource == null)
				{
					throw new Exception(S.Get(17, "Unable to parse xaml"));
				}
				// For each previewer that accepts the original value, the new value must match it
				// too, so replacing a Brush entry with a Thickness fails and names the Brush type.
				// If no previewer accepts the original, any parsed object passes.
				foreach (IResourcePreviewer previewer in _previewers)
				{
					if (previewer.MatchesType(resourceEntry.Value) == false)
					{
						continue;
					}

					if (previewer.MatchesType(newResource) == false)
					{
						throw new Exception(
							String.Format(
								S.Get(16, "Style must be of type {0}"),
								previewer.ResourceType));
					}
				}

				HideError();

				// The key stays the same while the value is replaced, so the edit lands in
				// SelectedDictionary under the original key.
				PreviewResource(new System.Collections.DictionaryEntry(
					resourceEntry.Key,
					newResource));
			}
			catch (Exception ex)
			{
				// The full exception text, stack trace included, goes into the error box before
				// ShowError expands its row.
				_error.Text = ex.ToString();
				ShowError();
				return;
			}
		}

		private void Reset_Click(object sender, RoutedEventArgs e)
		{
			if (_resourceDictionaryView.SelectedItem == null)
			{
				return;
			}

			// Writes the value carried by the selected list item back into SelectedDictionary,
			// replacing an applied edit, then regenerates the XAML from the previewer.
			PreviewResource((System.Collections.DictionaryEntry)_resourceDictionaryView.SelectedItem);

			LoadXaml();
		}

		private void OnHighlightChanged()
		{
			if (_resourceDictionaryView.SelectedItem == null)
			{
				return;
			}

			// Turning highlight off empties the overlay so the real values show again; with
			// highlight on, the re-preview below puts the override back.
			if (ViewModel.Highlight == false)
			{
				HighlightResourceDictionary.ClearFast();
			}

			PreviewSelectedResource();
		}

		private void LoadSelectedItem()
		{
			// Previewing must come first, because LoadXaml serializes the value read back from the
			// previewer, not the list item.
			PreviewSelectedResource();

			LoadXaml();
		}

		private void LoadXaml()
		{
			if (_resourceDictionaryView.SelectedItem == null)
			{
				return;
			}

			var entry = (System.Collections.DictionaryEntry)
				_resourceDictionaryView.SelectedItem;

			// Uses the first previewer whose type matches the entry; an entry with no matching
			// previewer leaves the editor text unchanged.
			var resource = _previewers
					.Where(p => p.MatchesType(entry.Value))
					.Select(p => p.GetResource())
					.FirstOrDefault();
			if (resource == null)
			{
				return;
			}

			// Round-tripping through XDocument makes the text indented, since XDocument.ToString
			// formats its output by default.
			XDocument xaml = XDocument.Parse(
				System.Windows.Markup.XamlWriter.Save(resource));

			CodeEditor.SyntaxHighlighting = SyntaxHighlighting.Xml;
			CodeEditor.Text = xaml.ToString();

			HideError();
		}

		private void PreviewResource(System.Collections.DictionaryEntry resource, bool highlight)
		{
			// The matching previewer shows the value and stores it in SelectedDictionary, and
			// every other previewer is reset to its default.
			foreach (IResourcePreviewer previewer in _previewers)
			{
				object value = resource.Value;
				if (previewer.MatchesType(value))
				{
					previewer.SetResource(value);
					ViewModel.SelectedDictionary[resource.Key] = value;

					if (highlight)
					{
						// The overlay is emptied first, so at most the current key is overridden;
						// a previewer that cannot highlight leaves it empty.
						HighlightResourceDictionary.ClearFast();
						if (previewer.CanHighlight)
						{
							// For BackgroundPreviewer this maps the entry's key to a red brush in
							// the overlay merged into the application resources.
							HighlightResourceDictionary[resource.Key] = previewer.GetHighlightedResource();
						}
					}
				}
				else
				{
					previewer.Reset();
				}
			}
		}

		private void PreviewResource(System.Collections.DictionaryEntry resource)
		{
			PreviewResource(resource, ViewModel.Highlight);
		}

		private void PreviewSelectedResource()
		{
			if (_resourceDictionaryView.SelectedItem == null)
			{
				return;
			}

			var resourceEntry =
				(System.Collections.DictionaryEntry)_resourceDictionaryView.SelectedItem;
			var key = resourceEntry.Key;
			// Reading from SelectedDictionary instead of the list item means an applied edit
			// survives reselection and highlight toggles.
			var value = ViewModel.SelectedDictionary[key];

			PreviewResource(new System.Collections.DictionaryEntry(key, value));
		}

		private void ShowError()
		{
			// The error row gets a star share of the height with a 30-pixel minimum and a 5-pixel
			// splitter; HideError sets both back to zero.
			_errorSplitterRow.Height = new GridLength(5);
			_errorSplitter.IsEnabled = true;
			_errorRow.Height = new GridLength(1, GridUnitType.Star);
			_errorRow.MinHeight = 30;
		}

		private void HideError()
		{
			_errorSplitterRow.Height = new GridLength(0);
			_errorSplitter.IsEnabled = false;
			_errorRow.MinHeight = 0;
			_errorRow.Height = new GridLength(0);
		}

		/// <summary>
		/// Dispatches on the command's runtime type. Each handler returns true both in update mode
		/// (cc.InUpdate), where it only sets state, and after executing; other commands go to the
		/// base class.
		/// </summary>
		public override bool OnCommand(CommandContext cc)
		{
			if (cc.Command is FileSaveThemeCommand)
			{
				return OnFileSaveThemeCommand(cc);
			}
			else if (cc.Command is FileResetThemeCommand)
			{
				return OnFileResetThemeCommand(cc);
			}
			else if (cc.Command is FileImportThemeCommand)
			{
				return OnFileImportThemeCommand(cc);
			}
			else if (cc.Command is ViewHighlightSelectionCommand)
			{
				return OnViewHighlightSelectionCommand(cc);
			}

			return base.OnCommand(cc);
		}

		private bool OnFileSaveThemeCommand(CommandContext cc)
		{
			if (cc.InUpdate)
			{
				cc.Enabled = true;
				return true;
			}

			WpfApplication.Shared.SaveTheme();

			return true;
		}

		private bool OnFileResetThemeCommand(CommandContext cc)
		{
			if (cc.InUpdate)
			{
				// Reset is offered only while a user theme file exists at UserThemeUrl.
				cc.Enabled = WpfApplication.Shared.UserThemeUrl.DoesFileExist();

				return true;
			}

			if (UA.ConfirmYesNo(
				S.Get(13, "Are you sure you want to reset this theme to factory default?\n\n" +
					"NOTE: This action cannot be undone."))
				== false)
			{
				// Declining the confirmation still reports the command as handled.
				return true;
			}

			WpfApplication.Shared.ResetTheme();

			return true;
		}

		private bool OnFileImportThemeCommand(CommandContext cc)
		{
			if (cc.InUpdate)
			{
				cc.Enabled = true;
				return true;
			}

			IUrl url = null;
			using (WinForms.OpenFileDialog dlg = new WinForms.OpenFileDialog())
			{
				dlg.CheckFileExists = true;
				dlg.RestoreDirectory = true;
				Dialog.AddFilterExtensionList(dlg, S.Get(10, "Theme Files"), "xaml");

				if (dlg.ShowDialog() != WinForms.DialogResult.OK)
				{
					// A cancelled dialog ends the command with nothing imported.
					return true;
				}
				url = new Url(dlg.FileName);
			}

			try
			{
				if (url != null)
				{
					var importedResourceDictionary = XamlHelper.LoadResourceDictionary(url);
					// Only keys the application resources already contain are replaced, and keys
					// new to the file are ignored. Each replaced value is also written into the
					// root pane dock's own resources when that dock is a FrameworkElement.
					foreach (var key in importedResourceDictionary.Keys)
					{
						if (System.Windows.Application.Current.Resources.Contains(key))
						{
							System.Windows.Application.Current.Resources[key] = importedResourceDictionary[key];
							FrameworkElement rootElement = RootEditor.PaneDock as FrameworkElement;
							if (rootElement != null)
							{
								rootElement.Resources[key] = importedResourceDictionary[key];
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Only the exception message is shown, and keys replaced before the failure stay
				// replaced.
				UA.ReportException(
					String.Format(S.Get(11, "Failed to load theme:\n\n{0}"), ex.Message),
					S.Get(12, "Failed to load theme"));
			}

			return true;
		}

		private bool OnViewHighlightSelectionCommand(CommandContext cc)
		{
			if (cc.InUpdate)
			{
				cc.Enabled = true;
				// The checked state mirrors the flag that the execute branch below flips.
				cc.Checked = ViewModel.Highlight;
				return true;
			}

			ViewModel.Highlight = !ViewModel.Highlight;

			return true;
		}

		/// <summary>
		/// Gets the code editor instance.
		/// </summary>
		CodeEditorView CodeEditor => _host.Child as CodeEditorView;

		/// <summary>
		/// Null if DataContext is ever set to anything other than a ThemeEditorViewModel.
		/// </summary>
		ThemeEditorViewModel ViewModel => DataContext as ThemeEditorViewModel;

		/// <summary>
		/// Created on first use and merged into the application resources once; later calls clear
		/// and refill this same instance, which stays in the merged list.
		/// </summary>
		ResourceDictionary HighlightResourceDictionary
		{
			get
			{
				if (_highlightResourceDictionary == null)
				{
					_highlightResourceDictionary = new ResourceDictionary();
					System.Windows.Application.Current.Resources.MergedDictionaries.Add(
						_highlightResourceDictionary);
				}

				return _highlightResourceDictionary;
			}
		}

		/// <summary>
		/// Filled once in the constructor, with one previewer for each supported resource type.
		/// </summary>
		IList<IResourcePreviewer> _previewers;
		ResourceDictionary _highlightResourceDictionary;
	}
}
