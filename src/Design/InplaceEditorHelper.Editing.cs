/*
 * The embedded field of a text control under the caret (or selection) of its open in-place editor.
 */
using DevExpress.Data;

namespace DevExpress.XtraReports.Design {
	public partial class InplaceEditorHelper {
		public MailMergeFieldInfo GetCurrentFieldInfo(InplaceTextEditorBaseEx editor) {
			return editor?.GetCurrentMailMergeFieldInfo();
		}
	}
}
