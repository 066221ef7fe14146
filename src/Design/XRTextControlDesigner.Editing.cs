/*
 * Designer of a text control: while its in-place editor is open, selects an embedded field in the
 * editor, and replaces the editor's selection with new text.
 */
using DevExpress.Data;

namespace DevExpress.XtraReports.Design {
	public partial class XRTextControlDesigner {
		public void SetSelection(MailMergeFieldInfo info) {
			InplaceEditor?.SetSelection(info.StartPosition, info.EndPosition - info.StartPosition);
		}
		public void ReplaceSelection(string text) {
			if(InplaceEditor != null)
				InplaceEditor.SelectedText = text;
		}
	}
}
