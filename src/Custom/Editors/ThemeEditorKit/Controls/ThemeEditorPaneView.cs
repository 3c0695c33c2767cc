/*
 * Hosts the WPF ThemeDictionaryEditor in a Windows Forms pane through a filling ElementHost and
 * adds a flat, fixed toolbar carrying the save, reset and import theme commands. Commands that
 * reach the pane are offered to the editor first and fall back to the base pane only when the
 * editor returns false.
 */
using System.Windows.Forms;
using System.Windows.Forms.Integration;

using TELTATRO.AppKit;

namespace TELTATRO.ThemeEditorKit
{
	/// <summary>
	/// Provides the container for the theme editor and its toolbar.
	/// </summary>
	public class ThemeEditorPaneView : PaneView
	{
		ThemeDictionaryEditor Editor
		{
			get;
			set;
		}

		/// <summary>
		/// Instantiates a <see cref="ThemeEditorPaneView"/> object.
		/// </summary>
		public ThemeEditorPaneView()
		{
			Editor = new ThemeDictionaryEditor();

			ElementHost host = new ElementHost();
			host.Child = Editor;
			host.Dock = DockStyle.Fill;

			Controls.Add(host);

			CustomToolStrip tbFile =
				new CustomToolStrip { Dock = DockStyle.Top, AllowDrop = false, AllowItemReorder = false, AllowMerge = false, GripStyle = ToolStripGripStyle.Hidden };

			CustomToolStripProfessionalRenderer renderer = new CustomToolStripProfessionalRenderer();
			renderer.EnableRenderToolStripBorder = false;
			renderer.EnableRenderToolStripBackground = true;
			renderer.EnableRoundBorder = false;
			tbFile.Renderer = renderer;

			// The highlight-toggle command is not placed on this toolbar.
			new FileSaveThemeCommand().AddTo(this, tbFile);
			new FileResetThemeCommand().AddTo(this, tbFile);
			new FileImportThemeCommand().AddTo(this, tbFile);

			Controls.Add(tbFile);
		}

		public override bool OnCommand(CommandContext cc) => Editor.OnCommand(cc) || base.OnCommand(cc);

		protected override void OnSizeChanged(System.EventArgs e)
		{
			base.OnSizeChanged(e);
		}
	}
}
