/*
 * Adapts a typed get/set pair on a Border property to the untyped IResourcePreviewer calls.
 * Matching is an is-check against T, SetResource casts to T, and Reset writes DefaultValue. The
 * highlighted value is HighlightValue when CanHighlight is true, otherwise the value read back
 * from the Border.
 */
using System.Windows.Controls;

namespace TELTATRO.ThemeEditorKit.Previewers
{
	/// <summary>
	/// Represents a previewer for a given resource type.
	/// </summary>
	/// <typeparam name="T">The type of the resource.</typeparam>
	public abstract class ResourcePreviewer<T> : IResourcePreviewer
	{
		public abstract T GetTypedResource();
		public abstract void SetTypedResource(T resource);

		public Border Preview
		{
			get;
			private set;
		}

		public virtual T DefaultValue => default(T);

		public virtual bool CanHighlight => false;

		public virtual T HighlightValue => DefaultValue;

		public System.Type ResourceType => typeof(T);

		public ResourcePreviewer(Border preview)
		{
			Preview = preview;
		}

		public bool MatchesType(object obj)
		{
			return (obj is T);
		}

		public void Reset()
		{
			SetTypedResource(DefaultValue);
		}

		public object GetResource()
		{
			return GetTypedResource();
		}

		public object GetHighlightedResource()
		{
			if (CanHighlight == false)
			{
				return GetResource();
			}
			return HighlightValue;
		}

		public void SetResource(object resource)
		{
			// A value that is not a T makes this cast throw, so callers check MatchesType first.
			SetTypedResource((T)resource);
		}
	}
}
