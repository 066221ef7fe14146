/*
 * Designer of a report control that shows text: while an in-place text editor is open over the
 * control, committing writes its text to the control's Text property and closes it.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraReports.Design {
	public partial class XRTextControlBaseDesigner : XRControlDesigner {
		Control inplaceEditor;
		public bool IsInplaceEditingMode { get { return inplaceEditor != null; } }
		public void CommitInplaceEditor() {
			if(inplaceEditor == null)
				return;
			TypeDescriptor.GetProperties(Component)["Text"].SetValue(Component, inplaceEditor.Text);
			inplaceEditor.Dispose();
			inplaceEditor = null;
		}
	}
}
