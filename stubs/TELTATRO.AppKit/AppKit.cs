// Stand-in for the maker's TELTATRO.AppKit library (the host's Windows Forms framework), which cannot be had:
// only the members the kit calls. Its Images/ are blank placeholders for the host's command images.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using System.Windows.Media.Imaging;

using TELTATRO.CoreKit;

namespace TELTATRO.AppKit
{
	public abstract class Command
	{
		public virtual Image Image => null;

		public virtual IUrl ImageUrl => null;

		public virtual object LargeImage => null;

		public abstract string ToolTipText { get; }

		public abstract string MenuTitle { get; }

		/// <summary>
		/// The image embedded as name + ".png" in the type's assembly.
		/// </summary>
		protected static Image LoadImage(Type type, string name) => Image.FromStream(type.Assembly.GetManifestResourceStream(name + ".png"));

		/// <summary>
		/// The host's large image of that name, for the ribbon.
		/// </summary>
		protected static BitmapSource LoadImage(string name) => BitmapFrame.Create(typeof(Editor).Assembly.GetManifestResourceStream(name));

		/// <summary>
		/// Adds a button that hands the command to the target, enabled and checked as the target tells when idle.
		/// </summary>
		public void AddTo(PaneView target, ToolStrip toolStrip)
		{
			Image image = Image;
			var button = new ToolStripButton(MenuTitle, image, (s, e) => target.OnCommand(new CommandContext(this)))
			{
				ToolTipText = ToolTipText,
				DisplayStyle = image == null ? ToolStripItemDisplayStyle.Text : ToolStripItemDisplayStyle.Image
			};
			toolStrip.Items.Add(button);

			EventHandler update = (s, e) =>
			{
				var cc = new CommandContext(this) { InUpdate = true };
				button.Enabled = target.OnCommand(cc) && cc.Enabled;
				button.Checked = cc.Checked;
			};
			Application.Idle += update;
			toolStrip.Disposed += (s, e) => Application.Idle -= update;
		}
	}

	public class CommandContext
	{
		public CommandContext(Command command) => Command = command;

		public Command Command { get; }

		public bool InUpdate { get; set; }

		public bool Enabled { get; set; }

		public bool Checked { get; set; }
	}

	public class PaneView : UserControl
	{
		/// <summary>
		/// Handles the command, or tells in an update whether it can; false where the view has no handler.
		/// </summary>
		public virtual bool OnCommand(CommandContext cc) => false;
	}

	public class CustomToolStrip : ToolStrip
	{
	}

	public class CustomToolStripProfessionalRenderer : ToolStripProfessionalRenderer
	{
		public bool EnableRenderToolStripBorder { get; set; } = true;

		public bool EnableRenderToolStripBackground { get; set; } = true;

		public bool EnableRoundBorder
		{
			get => RoundedEdges;
			set => RoundedEdges = value;
		}

		protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
		{
			if (EnableRenderToolStripBorder)
			{
				base.OnRenderToolStripBorder(e);
			}
		}

		protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
		{
			if (EnableRenderToolStripBackground)
			{
				base.OnRenderToolStripBackground(e);
			}
		}
	}

	/// <summary>
	/// The host's main window: a plain form whose WPF PaneDock fills it and holds the panes.
	/// </summary>
	public class Editor : Form
	{
		public Editor() => Controls.Add(new ElementHost { Dock = DockStyle.Fill, Child = PaneDock });

		public System.Windows.Controls.DockPanel PaneDock { get; } = new System.Windows.Controls.DockPanel();
	}

	public static class UA
	{
		public static bool ConfirmYesNo(string text) =>
			MessageBox.Show(text, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;

		public static void ReportException(string text, string title) =>
			MessageBox.Show(text, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
	}

	public static class Dialog
	{
		public static void AddFilterExtensionList(FileDialog dialog, string title, string extension) =>
			dialog.Filter += (String.IsNullOrEmpty(dialog.Filter) ? "" : "|") + $"{title} (*.{extension})|*.{extension}";
	}

	public class ControlData
	{
		public string Label { get; set; }

		public string ToolTip { get; set; }

		public object LargeImage { get; set; }

		public Command Command { get; set; }
	}

	public class ButtonData : ControlData
	{
	}

	public static class CommonViewModel
	{
		/// <summary>
		/// The ribbon data of that key, made once from a new command.
		/// </summary>
		public static ControlData GetControlData<TCommand, TData>(string key)
			where TCommand : Command, new()
			where TData : ControlData, new()
		{
			if (_data.TryGetValue(key, out ControlData data) == false)
			{
				var command = new TCommand();
				_data[key] = data = new TData { Label = command.MenuTitle, ToolTip = command.ToolTipText, LargeImage = command.LargeImage, Command = command };
			}
			return data;
		}

		static readonly Dictionary<string, ControlData> _data = new Dictionary<string, ControlData>();
	}
}
