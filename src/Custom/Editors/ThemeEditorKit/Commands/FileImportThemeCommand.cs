/*
 * Defines the toolbar and menu command for importing a theme file, with its icon loaded beside
 * ThemeEditorPaneView and localized texts from S.
 */
using System.Drawing;

using TELTATRO.AppKit;
using TELTATRO.CoreKit;

namespace TELTATRO.ThemeEditorKit
{
	public class FileImportThemeCommand : Command
	{
		public override Image Image => LoadImage(typeof(ThemeEditorPaneView), "FileImportThemeCommand.Image");

		public override string ToolTipText => S.Get(8, "Import theme file");

		public override string MenuTitle => S.Get(9, "Import Theme");
	}
}
