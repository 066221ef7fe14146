/*
 * Opens the in-place text editor over a text control when a field is dragged onto its embedded
 * fields, and remembers that a drag leave or drop commits it.
 */
namespace DevExpress.XtraReports.Design {
	public partial class XRTextControlBaseDesigner {
		public bool CommitInplaceEditorOnDragLeaveDrop { get; set; }
		public void ShowInplaceEditor(bool selectAll) {
			if(inplaceEditor != null)
				return;
			OpenInplaceEditor(selectAll);
		}
	}
}
