/*
 * Empties a resource dictionary by removing each key from a snapshot list, so the collection is
 * never changed while it is being enumerated.
 */
using System.Windows;

using System.Linq;

namespace TELTATRO.ThemeEditorKit.Extensions
{
	public static class ResourceDictionaryExtensions
	{
		public static void ClearFast(this ResourceDictionary resourceDictionary)
		{
			var originalKeys = resourceDictionary.Keys.Cast<object>().ToList();

			for (int i = 0; i < originalKeys.Count; i++)
			{
				resourceDictionary.Remove(originalKeys[i]);
			}
		}
	}
}
