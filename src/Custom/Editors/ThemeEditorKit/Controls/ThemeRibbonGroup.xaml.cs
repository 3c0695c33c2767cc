/*
 * Code-behind for a ribbon group whose content comes entirely from its XAML; the constructor only
 * loads that markup.
 */
using System.Windows.Controls;
using Microsoft.Windows.Controls.Ribbon;

using TELTATRO.AppKit;
using TELTATRO.WpfKit;

namespace TELTATRO.ThemeEditorKit
{
    /// <summary>
    /// Interaction logic for ThemeRibbonGroup.xaml
    /// </summary>
    public partial class ThemeRibbonGroup : RibbonGroup
    {
        public ThemeRibbonGroup()
        {
            InitializeComponent();
        }
    }
}
