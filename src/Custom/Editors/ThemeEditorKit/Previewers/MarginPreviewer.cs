/*
 * Previews Thickness resources as the shared Border's Margin; Reset applies a zero thickness and
 * no highlight is available.
 */
using System.Windows;
using System.Windows.Controls;

namespace TELTATRO.ThemeEditorKit.Previewers
{
	public class MarginPreviewer : ResourcePreviewer<Thickness>
	{
		public MarginPreviewer(Border preview) : base(preview) { }

		public override void SetTypedResource(Thickness resource)
		{
			Preview.Margin = resource;
		}

		public override Thickness GetTypedResource()
		{
			return Preview.Margin;
		}
	}
}
