/*
 * Previews CornerRadius resources on the shared Border; with the base defaults, Reset sets a zero
 * radius and no highlight is available.
 */
using System.Windows;
using System.Windows.Controls;

namespace TELTATRO.ThemeEditorKit.Previewers
{
	public class CornerRadiusPreviewer : ResourcePreviewer<CornerRadius>
	{
		public CornerRadiusPreviewer(Border preview) : base(preview) { }

		public override void SetTypedResource(CornerRadius resource)
		{
			Preview.CornerRadius = resource;
		}

		public override CornerRadius GetTypedResource()
		{
			return Preview.CornerRadius;
		}
	}
}
