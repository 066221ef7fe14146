/*
 * Designer of report controls that show text, with the in-place editor that edits a control's
 * text on the design surface: while one is open the designer is in in-place editing mode, and
 * committing writes the edited text back through the control's Text property and closes it.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;

namespace DevExpress.XtraReports.Design {
	public partial class XRTextControlBaseDesigner : ComponentDesigner {
		TextBox inplaceEditor;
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
