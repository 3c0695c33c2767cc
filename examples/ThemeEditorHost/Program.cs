// The host application's part, and no more: its theme, its main window with a ribbon and a tool strip,
// and the theme editor opened from the ribbon.
using System;
using System.Windows.Controls;
using System.Windows.Controls.Ribbon;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using System.Windows.Media;

using TELTATRO.AppKit;
using TELTATRO.ThemeEditorKit;
using TELTATRO.WpfKit;

/// <summary>
/// Sets up the WPF application and its theme resources, then shows a form with a tool strip and a
/// ribbon whose button adds one theme editor pane, with its highlight command on the tool strip.
/// Clicking the button also disables it.
/// </summary>
static class Program
{
	[STAThread]
	static void Main()
	{
		new WpfApplication();
		var editor = new Editor { Text = "Theme Editor Host", Width = 1000, Height = 700 };
		var toolStrip = new ToolStrip();
		editor.Controls.Add(toolStrip);

		ControlData data = ThemeEditorCommands.OpenThemeEditor;
		var open = new RibbonButton { Label = data.Label, ToolTipTitle = data.ToolTip, LargeImageSource = (ImageSource)data.LargeImage };
		var group = new ThemeRibbonGroup { Header = "Theme" };
		group.Items.Add(open);
		var ribbon = new Ribbon();
		// A resource reference rather than a fixed brush, so the background follows when the theme
		// replaces the resources.
		ribbon.SetResourceReference(System.Windows.Controls.Control.BackgroundProperty, "WindowBackgroundBrush");
		ribbon.Items.Add(new RibbonTab { Header = "View", Items = { group } });
		DockPanel.SetDock(ribbon, Dock.Top);
		editor.PaneDock.Children.Add(ribbon);

		open.Click += (s, e) =>
		{
			var pane = new ThemeEditorPaneView();
			ThemeEditorCommands.HighlightSelection.AddTo(pane, toolStrip);
			editor.PaneDock.Children.Add(new WindowsFormsHost { Child = pane });
			open.IsEnabled = false;
		};

		System.Windows.Forms.Application.Run(editor);
	}
}
