/*
 * Stand-in for the suite's rich edit control: a rich text box with options and a caret position,
 * whose rich text reads back as it was written (Mono's box makes a line of the paragraph mark that
 * it writes last, so loading drops that line).
 */
using System.Windows.Forms;

namespace DevExpress.XtraRichEdit {
	public partial class RichEditControl : RichTextBox {
		public RichEditControlOptions Options { get; } = new RichEditControlOptions();
		public int CaretPosition {
			get { return SelectionStart; }
			set { SelectionStart = value; }
		}
		public new string Rtf {
			get { return base.Rtf; }
			set {
				base.Rtf = value;
				if(Text.EndsWith("\n")) {
					Select(TextLength - 1, 1);
					SelectedText = string.Empty;
				}
			}
		}
	}
}
