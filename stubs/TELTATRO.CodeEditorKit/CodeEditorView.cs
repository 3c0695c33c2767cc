// Stand-in for the maker's TELTATRO.CodeEditorKit, which cannot be had and has no served replacement:
// a multiline text box that keeps the chosen highlighting but draws none.
using System.Drawing;
using System.Windows.Forms;

namespace TELTATRO.CodeEditorKit
{
	public enum SyntaxHighlighting
	{
		None,
		Xml
	}

	public class CodeEditorView : TextBox
	{
		public CodeEditorView()
		{
			Multiline = true;
			AcceptsReturn = true;
			AcceptsTab = true;
			WordWrap = false;
			ScrollBars = ScrollBars.Both;
			Font = new Font(FontFamily.GenericMonospace, 9f);
		}

		public SyntaxHighlighting SyntaxHighlighting { get; set; }
	}
}
