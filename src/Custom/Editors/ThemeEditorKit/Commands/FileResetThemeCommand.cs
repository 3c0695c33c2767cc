/*
 * Defines how the reset-theme command is presented: it reuses the shared view-refresh icon as a
 * resource image, a resource URL and a large image, plus localized tooltip and menu texts.
 */
using System.Drawing;

using TELTATRO.AppKit;
using TELTATRO.CoreKit;

namespace TELTATRO.ThemeEditorKit
{
	public class FileResetThemeCommand : Command
	{
		public override Image Image => LoadImage(typeof(Editor), "ViewRefreshCommand.Image");

		public override IUrl ImageUrl => new Url("resources:/Images/Commands/ViewRefreshCommand.Image.png");

		public override object LargeImage => LoadImage("ViewRefreshCommand.LargeImage.png");

		public override string ToolTipText => S.Get(1, "Reset the current theme");

		public override string MenuTitle => S.Get(2, "Reset Theme");
	}
}
