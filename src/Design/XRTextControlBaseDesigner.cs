/*
 * Designer of a report control that shows text. ShowInplaceEditor puts an in-place text editor
 * over the control on the design view; committing (or selecting something else) writes the edited
 * text to the control through the editor and closes it, Escape closes it unchanged.
 */
using System;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	[MouseTarget(typeof(MouseTargets.TextControlMouseTarget))]
	public partial class XRTextControlBaseDesigner : XRControlDesigner {
		/// <summary>
		/// Holds the open editor, or null when none is open; Open and Close are the only methods
		/// that set it.
		/// </summary>
		InplaceTextEditorBase inplaceEditor;
		public bool IsInplaceEditingMode { get { return inplaceEditor != null; } }
		internal InplaceTextEditorBase ActiveInplaceEditor { get { return inplaceEditor; } }
		/// <summary>
		/// Null when no editor is open or the open one is not an InplaceTextEditorBaseEx; the
		/// selection helpers then do nothing.
		/// </summary>
		public InplaceTextEditorBaseEx InplaceEditor { get { return inplaceEditor as InplaceTextEditorBaseEx; } }
		/// <summary>
		/// Overridden by the rich text designer to supply a rich editor.
		/// </summary>
		protected virtual InplaceTextEditorBase GetInplaceEditor(string text, bool selectAll) {
			return new InplaceTextEditor(fDesignerHost, (XRFieldEmbeddableControl)XRControl, text, selectAll);
		}
		/// <summary>
		/// Does nothing when there is no band view to host the editor. The editor covers the
		/// control's client bounds, rounded to whole pixels. Subscribing to SelectionChanged makes
		/// a click on anything else commit the edit.
		/// </summary>
		void OpenInplaceEditor(bool selectAll) {
			IBandViewInfoService viewService = BandViewSvc;
			if(viewService == null || viewService.View == null)
				return;
			inplaceEditor = GetInplaceEditor(null, selectAll);
			Control control = inplaceEditor.Control;
			control.Bounds = Rectangle.Round(viewService.GetControlClientBounds(XRControl));
			control.KeyDown += OnInplaceEditorKeyDown;
			control.DragDrop += OnInplaceEditorDragLeaveDrop;
			control.DragLeave += OnInplaceEditorDragLeaveDrop;
			viewService.View.Controls.Add(control);
			control.Focus();
			ISelectionService selectionService = GetService(typeof(ISelectionService)) as ISelectionService;
			if(selectionService != null)
				selectionService.SelectionChanged += OnSelectionChanged;
		}
		void OnInplaceEditorKeyDown(object sender, KeyEventArgs e) {
			if(e.KeyCode == Keys.Escape)
				CloseInplaceEditor(false);
		}
		/// <summary>
		/// Drag leave and drop commit only while the flag is set; ShowInplaceEditor's callers set
		/// it for field drags.
		/// </summary>
		void OnInplaceEditorDragLeaveDrop(object sender, EventArgs e) {
			if(CommitInplaceEditorOnDragLeaveDrop)
				CommitInplaceEditor();
		}
		void OnSelectionChanged(object sender, EventArgs e) {
			CommitInplaceEditor();
		}
		public void CommitInplaceEditor() {
			CloseInplaceEditor(true);
		}
		/// <summary>
		/// The field is cleared first, so a second call, including one raised while closing,
		/// returns at once. The flag is also reset so the next editor starts without it. Every
		/// handler added in OpenInplaceEditor is removed before the editor closes, and the view is
		/// invalidated so the control repaints without it.
		/// </summary>
		void CloseInplaceEditor(bool commit) {
			InplaceTextEditorBase editor = inplaceEditor;
			if(editor == null)
				return;
			inplaceEditor = null;
			CommitInplaceEditorOnDragLeaveDrop = false;
			ISelectionService selectionService = GetService(typeof(ISelectionService)) as ISelectionService;
			if(selectionService != null)
				selectionService.SelectionChanged -= OnSelectionChanged;
			Control control = editor.Control;
			control.KeyDown -= OnInplaceEditorKeyDown;
			control.DragDrop -= OnInplaceEditorDragLeaveDrop;
			control.DragLeave -= OnInplaceEditorDragLeaveDrop;
			control.Parent?.Controls.Remove(control);
			editor.Close(commit);
			BandViewSvc?.Invalidate();
		}
		/// <summary>
		/// An editor still open at disposal is closed without writing its text.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if(disposing)
				CloseInplaceEditor(false);
			base.Dispose(disposing);
		}
	}
}
