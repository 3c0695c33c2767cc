/*
 * Defines how the save-theme command is presented: it reuses the shared file-save icon as a
 * resource image, a resource URL and a large image, with localized tooltip and menu texts.
 */
using System.Drawing;

using TELTATRO.AppKit;
using TELTATRO.CoreKit;

namespace TELTATRO.ThemeEditorKit
{
	public class FileSaveThemeCommand : Command
	{
		public override Image Image => LoadImage(typeof(Editor), "FileSaveCommand.Image");

		public override IUrl ImageUrl => new Url("resources:/Images/Commands/FileSaveCommand.Image.png");

		public override object LargeImage => LoadImage("FileSaveCommand.LargeImage.png");

		public override string ToolTipText => S.Get(3, "Save the current theme");

		public override string MenuTitle => S.Get(4, "Save Theme");
	}
}
