/*
 * Designer of a report control that shows text: tells whether its text is being edited in place
 * and commits that edit. No in-place text editor is opened in this build yet, so none is active.
 */
namespace DevExpress.XtraReports.Design {
	public partial class XRTextControlBaseDesigner : XRControlDesigner {
		public virtual bool IsInplaceEditingMode { get { return false; } }
		public virtual void CommitInplaceEditor() {
		}
	}
}
