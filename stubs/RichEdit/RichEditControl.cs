/*
 * Stand-in for the suite's rich edit control: a rich text box with options and a caret position.
 */
using System.Windows.Forms;

namespace DevExpress.XtraRichEdit {
	public partial class RichEditControl : RichTextBox {
		public RichEditControlOptions Options { get; } = new RichEditControlOptions();
		public int CaretPosition {
			get { return SelectionStart; }
			set { SelectionStart = value; }
		}
	}
}
