/*
 * Designer of a report control that shows text: the in-place editor a subclass opens over its
 * control (none for a plain text control).
 */
namespace DevExpress.XtraReports.Design {
	public partial class XRTextControlBaseDesigner {
		protected virtual InplaceTextEditorBase GetInplaceEditor(string text, bool selectAll) {
			return null;
		}
	}
}
