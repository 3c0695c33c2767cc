/*
 * Previews brush resources as the Background of the shared Border and resets it to transparent. It
 * is the only previewer shown that can highlight, which it does with a solid red brush.
 */
using System.Windows.Media;
using System.Windows.Controls;

namespace TELTATRO.ThemeEditorKit.Previewers
{
	/// <summary>
	/// Previewer class for border background.
	/// </summary>
	public class BackgroundPreviewer : ResourcePreviewer<Brush>
	{
		public override Brush DefaultValue => Brushes.Transparent;

		public override bool CanHighlight => true;

		public override Brush HighlightValue => Brushes.Red;

		public BackgroundPreviewer(Border preview) : base(preview) { }

		public override void SetTypedResource(Brush resource)
		{
			Preview.Background = resource;
		}

		public override Brush GetTypedResource()
		{
			return Preview.Background;
		}
	}
}
