/*
 * Stand-in for the rich edit control's options: how pasted content is formatted.
 */
using DevExpress.XtraRichEdit.API.Native;

namespace DevExpress.XtraRichEdit {
	public partial class RichEditControlOptions {
		public CopyPasteOptions CopyPaste { get; } = new CopyPasteOptions();
		public partial class CopyPasteOptions {
			public InsertOptions InsertOptions { get; set; }
		}
	}
}
