/*
 * Supplies the icons, tooltip and menu title for a command that opens the theme editor.
 */
using TELTATRO;
using TELTATRO.AppKit;
using TELTATRO.CoreKit;
using System.Windows.Media.Imaging;
using System.Drawing;

namespace TELTATRO.ThemeEditorKit
{
    public class ViewOpenThemeEditorCommand : Command
    {

        public override Image Image
        {
            get
            {
                // The small icon is looked up relative to the Editor type and reuses the start
                // page command's image name.
                return LoadImage(typeof(Editor), "ViewOpenStartPageCommand.Image");
            }
        }

        public override object LargeImage
        {
            get
            {
                // The large icon is loaded by file name alone, with no anchoring type.
                return LoadImage("ViewOpenStartPageCommand.LargeImage.png");
            }
        }

        public override string ToolTipText
        {
            get
            {
                return S.Get(5, "Open the Theme Editor");
            }
        }

        public override string MenuTitle
        {
            get
            {
                return S.Get(6, "Theme Editor");
            }
        }

    }
}
