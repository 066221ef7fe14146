/*
 * Edits a rich text control's content in place in an InplaceEditControl shown with the control's
 * font and colour, whose Clear Formatting command resets the text to them. Committing stores the
 * edited rich text in the control's Rtf in one designer transaction.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using DevExpress.XtraRichEdit.Services;

namespace DevExpress.XtraReports.Design {
	/// <summary>
	/// Loads a rich text control's Rtf into an InplaceEditControl and on commit writes the editor's
	/// Rtf back in one named transaction. The base constructor calls CreateTextEditor,
	/// InitTextControlText and InitTextControl in that order, so RichEdit already exists when the
	/// last two run.
	/// </summary>
	public class InplaceRichTextEditor : InplaceTextEditorBaseEx {
		/// <summary>
		/// The cast holds because CreateTextEditor returns an InplaceEditControl, which the base
		/// stores in Control.
		/// </summary>
		InplaceEditControl RichEdit { get { return (InplaceEditControl)Control; } }
		XRRichText RichText { get { return (XRRichText)XRControl; } }
		protected override string CurrentText { get { return RichEdit.Text; } }
		public override bool CanUndo { get { return RichEdit.CanUndo; } }
		public override void Undo() { RichEdit.Undo(); }
		public override void Cut() { RichEdit.Cut(); }
		public override string SelectedText { get { return RichEdit.SelectedText; } set { RichEdit.SelectedText = value; } }
		public override int SelectionStart { get { return RichEdit.SelectionStart; } set { RichEdit.SelectionStart = value; } }
		public override int SelectionLength { get { return RichEdit.SelectionLength; } set { RichEdit.SelectionLength = value; } }
		public InplaceRichTextEditor(IDesignerHost designerHost, XRRichText control, string text, bool selectAll)
			: base(designerHost, control, text, selectAll) { }
		protected override Control CreateTextEditor() {
			InplaceEditControl editor = new InplaceEditControl() { BorderStyle = BorderStyle.None };
			// The editor's current command factory is read first and handed to the replacement,
			// which then takes its place.
			editor.ReplaceService<IRichEditCommandFactoryService>(new InplaceRichEditCommandFactoryService(RichText, editor, editor.GetService<IRichEditCommandFactoryService>()));
			// Creates the control now, before the constructor loads text and sets the selection in
			// it.
			editor.CreateControl();
			return editor;
		}
		protected override void InitTextControlText() {
			// Font and colour are set before loading, so the plain-text path shows the control's
			// text in its effective font; non-empty Rtf is loaded whole and keeps its own
			// formatting.
			UpdateProperties(null);
			if(string.IsNullOrEmpty(RichText.Rtf))
				base.InitTextControlText();
			else
				RichEdit.Rtf = RichText.Rtf;
		}
		protected override void InitTextControl(bool selectAll) {
			// With 12 characters, selectAll gives Select(0, 12), the whole text; otherwise
			// Select(12, 0), a caret at the end.
			RichEdit.Select(selectAll ? 0 : RichEdit.TextLength, selectAll ? RichEdit.TextLength : 0);
		}
		public override void UpdateProperties(string propertyName) {
			// Uses the effective font and fore colour rather than the base's plain Font.
			Control.Font = XRControl.GetEffectiveFont();
			Control.ForeColor = XRControl.GetEffectiveForeColor();
		}
		protected override int GetCharIndexFromPoint(Point point) {
			// The given point is in screen coordinates and is converted to the editor's client
			// coordinates first.
			return RichEdit.GetCharIndexFromPosition(RichEdit.PointToClient(point));
		}
		protected override void CommitChanges() {
			// The value is set through the Rtf property descriptor inside the transaction, named
			// for example "Change xrRichText1.Rtf" for a control of that name.
			PerformInTransaction(string.Format("Change {0}.Rtf", XRControl.Name), () => TypeDescriptor.GetProperties(XRControl)["Rtf"].SetValue(XRControl, RichEdit.Rtf));
		}
	}
}
