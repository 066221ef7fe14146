/*
 * Opens the in-place text editor over a text control when a field is dragged onto its embedded
 * fields, and remembers that a drag leave or drop commits it.
 */
using System.Windows.Forms;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	public partial class XRTextControlBaseDesigner {
		public bool CommitInplaceEditorOnDragLeaveDrop { get; set; }
		public void ShowInplaceEditor(bool selectAll) {
			if(inplaceEditor != null)
				return;
			TextBox editor = new TextBox { Text = ((XRControl)Component).Text };
			if(selectAll)
				editor.SelectAll();
			inplaceEditor = editor;
		}
	}
}
