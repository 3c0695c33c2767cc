// Stand-in for the maker's TELTATRO.RibbonKit, which cannot be had: its RibbonGroup is the framework's.
namespace Microsoft.Windows.Controls.Ribbon
{
	public class RibbonGroup : System.Windows.Controls.Ribbon.RibbonGroup
	{
	}
}
