/*
 * Turns a resource dictionary source into a label such as "name - (App Theme)" or "name - (User
 * Theme)". A null source names the current application theme plus ".xaml", and a pack URI with a
 * resource path uses that path. Any other value counts as a user theme, shown relative to the user
 * themes root when it lies under it. Conversion back is not supported.
 */
using System;
using System.Windows.Data;

using TELTATRO.AppKit;
using TELTATRO.WpfKit;
using TELTATRO.CoreKit;

namespace TELTATRO.ThemeEditorKit
{
	public class ResourceDictionarySourceToStringConverter : IValueConverter
	{
		public object Convert(
			object value,
			Type targetType,
			object parameter,
			System.Globalization.CultureInfo culture)
		{
			bool isAppTheme = true;

			string resourceName;
			if (value == null)
			{
				resourceName = WpfApplication.Shared.Theme + ".xaml";
			}
			else
			{
				if (PackUri.TryParse(value.ToString(), out var packUri) && !String.IsNullOrEmpty(packUri.ResourcePath))
				{
					resourceName = packUri.ResourcePath;
				}
				else
				{
					isAppTheme = false;

					resourceName = value.ToString();

					IUrl url = new Url(resourceName);

					var rootUrl = WpfApplication.Shared.UserThemesRoot;

					// Trim the root of the path if it's a user theme
					if (rootUrl.IsPrefixOf(url))
					{
						resourceName = url.ToRelative(rootUrl).ToString();
					}
				}
			}

			var themeType = isAppTheme ? "App" : "User";

			return resourceName + " - (" + themeType + " Theme)";
		}

		public object ConvertBack(
			object value,
			Type targetType,
			object parameter,
			System.Globalization.CultureInfo culture)
		{
			throw new NotSupportedException();
		}
	}
}
