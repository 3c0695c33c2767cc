/*
 * Supplies localized tooltip and menu texts for the command that toggles selection highlighting.
 */
using TELTATRO.AppKit;

namespace TELTATRO.ThemeEditorKit
{
	public class ViewHighlightSelectionCommand : Command
	{
		public override string ToolTipText => S.Get(14, "Highlight selected style");

		public override string MenuTitle => S.Get(15, "Highlight Selection");
	}
}
