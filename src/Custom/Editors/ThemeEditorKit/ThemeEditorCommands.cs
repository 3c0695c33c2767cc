/*
 * Exposes the theme editor commands as per-type Singleton instances, plus control data for the
 * open-editor command; each property runs its lookup again on every access.
 */
using TELTATRO.AppKit;
using TELTATRO.CoreKit;

namespace TELTATRO.ThemeEditorKit
{
	public static class ThemeEditorCommands
	{
		public static ControlData OpenThemeEditor => CommonViewModel.GetControlData<ViewOpenThemeEditorCommand, ButtonData>(nameof(OpenThemeEditor));
		public static Command SaveTheme => Singleton.FromType<FileSaveThemeCommand>();
		public static Command ResetTheme => Singleton.FromType<FileResetThemeCommand>();
		public static Command ImportTheme => Singleton.FromType<FileImportThemeCommand>();
		public static Command HighlightSelection => Singleton.FromType<ViewHighlightSelectionCommand>();
	}
}
