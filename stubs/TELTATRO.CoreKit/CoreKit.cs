// Stand-in for the maker's TELTATRO.CoreKit library, which cannot be had: only the members the kit calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Resources;
using System.Runtime.CompilerServices;

namespace TELTATRO.CoreKit
{
	/// <summary>
	/// Translated texts: looked up by id in the resources named after the type, else the given text.
	/// </summary>
	public abstract class StringManager
	{
		public static string Get(Type type, int id, string s) => Get(new StringList { CultureInfo.CurrentUICulture.Name }, type, id, s);

		public static string Get(StringList langs, Type type, int id, string s)
		{
			var resources = new ResourceManager(type.FullName, type.Assembly);
			foreach (string lang in langs)
			{
				try
				{
					string text = resources.GetString(id.ToString(CultureInfo.InvariantCulture), CultureInfo.GetCultureInfo(lang));
					if (text != null)
					{
						return text;
					}
				}
				catch (MissingManifestResourceException)
				{
				}
			}
			return s;
		}

		public static string GetSL(Type type, int id, string s) => Get(type, id, s);
	}

	/// <summary>
	/// A list of language names.
	/// </summary>
	public class StringList : List<string>
	{
	}

	public interface IUrl
	{
		bool DoesFileExist();

		bool IsPrefixOf(IUrl url);

		IUrl ToRelative(IUrl root);
	}

	/// <summary>
	/// A file path or URI; a file: URI stands for its local path.
	/// </summary>
	public class Url : IUrl
	{
		public Url(string text) => _path = Uri.TryCreate(text, UriKind.Absolute, out Uri uri) && uri.IsFile ? uri.LocalPath : text;

		public bool DoesFileExist() => File.Exists(_path);

		public bool IsPrefixOf(IUrl url) => url.ToString().StartsWith(AsFolder(_path), StringComparison.OrdinalIgnoreCase);

		public IUrl ToRelative(IUrl root) => new Url(_path.Substring(AsFolder(root.ToString()).Length));

		public override string ToString() => _path;

		static string AsFolder(string path) => path.TrimEnd('\\', '/') + Path.DirectorySeparatorChar;

		readonly string _path;
	}

	public static class Singleton
	{
		public static T FromType<T>() where T : new() => Instance<T>.Value;

		static class Instance<T> where T : new()
		{
			public static readonly T Value = new T();
		}
	}

	public abstract class PropertyChangedBase : INotifyPropertyChanged
	{
		public event PropertyChangedEventHandler PropertyChanged;

		protected void SetProperty<T>(ref T field, T value, [CallerMemberName] string name = null)
		{
			if (EqualityComparer<T>.Default.Equals(field, value) == false)
			{
				field = value;
				PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
			}
		}
	}

	public static class Extensions
	{
		/// <summary>
		/// The root, then every descendant, depth first.
		/// </summary>
		public static IEnumerable<T> Traverse<T>(this T root, Func<T, IEnumerable<T>> children)
		{
			yield return root;
			foreach (T child in children(root))
			{
				foreach (T descendant in child.Traverse(children))
				{
					yield return descendant;
				}
			}
		}

		public static void AddRange<T>(this ICollection<T> collection, IEnumerable<T> items)
		{
			foreach (T item in items)
			{
				collection.Add(item);
			}
		}
	}
}
