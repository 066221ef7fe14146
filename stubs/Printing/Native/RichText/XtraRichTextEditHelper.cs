/*
 * Stand-in for the printing engine's rich text helper: a new, empty document model.
 */
using DevExpress.XtraRichEdit.Model;

namespace DevExpress.XtraPrinting.Native.RichText {
	public static partial class XtraRichTextEditHelper {
		public static DocumentModel CreateDocumentModel() {
			return new DocumentModel();
		}
	}
}
