// Stand-in for the maker's TELTATRO.WpfKit library (the host's WPF framework), which cannot be had:
// only the members the kit calls. Themes/ holds its factory theme.
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Forms.Integration;
using System.Windows.Markup;

using TELTATRO.AppKit;
using TELTATRO.CoreKit;

namespace TELTATRO.WpfKit
{
	public class PaneView : System.Windows.Controls.UserControl
	{
		/// <summary>
		/// Handles the command, or tells in an update whether it can; false where the view has no handler.
		/// </summary>
		public virtual bool OnCommand(CommandContext cc) => false;

		/// <summary>
		/// The host's running main window.
		/// </summary>
		public Editor RootEditor => System.Windows.Forms.Application.OpenForms.OfType<Editor>().FirstOrDefault();
	}

	public class WindowsFormsHostWrapper : WindowsFormsHost
	{
	}

	/// <summary>
	/// The application, whose resources are its theme: the user's theme file where it exists, else the factory theme.
	/// </summary>
	public class WpfApplication : Application, INotifyPropertyChanged
	{
		public WpfApplication() => Theme = "Default";

		public static WpfApplication Shared => (WpfApplication)Current;

		public event PropertyChangedEventHandler PropertyChanged;

		public string Theme
		{
			get => _theme;
			set
			{
				_theme = value;
				Resources = UserThemeUrl.DoesFileExist()
					? XamlHelper.LoadResourceDictionary(UserThemeUrl)
					: (ResourceDictionary)LoadComponent(new Uri("/TELTATRO.WpfKit;component/Themes/" + value + ".xaml", UriKind.Relative));
				PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Theme)));
			}
		}

		public ResourceDictionary ThemeResourceDictionary => Resources;

		public IUrl UserThemesRoot => new Url(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "TELTATRO", "Themes"));

		public IUrl UserThemeUrl => new Url(Path.Combine(UserThemesRoot.ToString(), Theme + ".xaml"));

		public void SaveTheme()
		{
			Directory.CreateDirectory(UserThemesRoot.ToString());
			File.WriteAllText(UserThemeUrl.ToString(), XamlWriter.Save(Resources));
		}

		public void ResetTheme()
		{
			File.Delete(UserThemeUrl.ToString());
			Theme = _theme;
		}

		string _theme;
	}

	public class PackUri
	{
		public string ResourcePath { get; private set; }

		/// <summary>
		/// Reads a pack URI; its ResourcePath is the part after ";component/".
		/// </summary>
		public static bool TryParse(string text, out PackUri packUri)
		{
			packUri = null;
			if (text.StartsWith("pack://", StringComparison.OrdinalIgnoreCase) == false)
			{
				return false;
			}

			int component = text.IndexOf(Component, StringComparison.OrdinalIgnoreCase);
			packUri = new PackUri { ResourcePath = component < 0 ? null : text.Substring(component + Component.Length) };
			return true;
		}

		const string Component = ";component/";
	}

	public static class XamlHelper
	{
		public static ResourceDictionary LoadResourceDictionary(IUrl url) => new ResourceDictionary { Source = new Uri(url.ToString()) };
	}
}
