using System;

namespace TELTATRO.ThemeEditorKit.Previewers
{
	/// <summary>
	/// Encapsulates methods for previewing resources.
	/// </summary>
	public interface IResourcePreviewer
	{
		/// <summary>
		/// Gets the type of resource returned and supplied by Get and Set, respectively
		/// </summary>
		Type ResourceType { get; }

		/// <summary>
		/// True if a special highlighted state is available.
		/// </summary>
		bool CanHighlight { get; }

		/// <summary>
		/// Compares the underlying resource type to a provided resource type.
		/// </summary>
		/// <param name="obj">The resource type to test for a match.</param>
		/// <returns>True if the resource types match, otherwise false.</returns>
		bool MatchesType(object obj);

		/// <summary>
		/// Restores the preview to the previewer's default value.
		/// </summary>
		void Reset();
		object GetResource();
		/// <summary>
		/// Returns the highlight value, or the current resource when CanHighlight is false.
		/// </summary>
		object GetHighlightedResource();
		/// <summary>
		/// The value must be of ResourceType; otherwise the cast in ResourcePreviewer throws.
		/// </summary>
		void SetResource(object resource);
	}
}
