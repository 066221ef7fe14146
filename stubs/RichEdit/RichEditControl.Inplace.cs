/*
 * Stand-in for the suite's rich edit control: its document.
 */
using DevExpress.XtraRichEdit.API.Native;

namespace DevExpress.XtraRichEdit {
	public partial class RichEditControl {
		Document document;
		public Document Document { get { return document ?? (document = new Document(this)); } }
	}
}
