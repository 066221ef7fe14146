/*
 * Base for editing a control's text in a plain TextBox. Selection, undo and cut pass straight to
 * that box. Unlike the field-aware editor, it creates an ordinary TextBox with no expression flag
 * and no data-field drag and drop. Derived classes supply the commit logic, since this class is
 * abstract and does not override it.
 */
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
namespace DevExpress.XtraReports.Design {
	public abstract class SimpleInplaceTextEditor : InplaceTextEditorBase {
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Cannot be changed due to backward compatibility")]
		protected TextBox TextBox { get { return (TextBox)Control; } }
		protected override string CurrentText { get { return TextBox.Text; } }
		public override bool CanUndo { get { return TextBox.CanUndo; } }
		public override void Undo() { TextBox.Undo(); }
		public override void Cut() { TextBox.Cut(); }
		public override string SelectedText { get { return TextBox.SelectedText; } set { TextBox.SelectedText = value; } }
		public override int SelectionStart { get { return TextBox.SelectionStart; } set { TextBox.SelectionStart = value; } }
		public override int SelectionLength { get { return TextBox.SelectionLength; } set { TextBox.SelectionLength = value; } }
		protected SimpleInplaceTextEditor(IDesignerHost designerHost, XRControl xrControl, string text, bool selectAll) :
			base(designerHost, xrControl, text, selectAll) { }
		/// <summary>
		/// Sets up the TextBox before the base initialization runs, matching the order used by the
		/// field-aware editor.
		/// </summary>
		protected override void InitTextControl(bool selectAll) {
			InitTextBox(TextBox, selectAll);
			base.InitTextControl(selectAll);
		}
		protected override int GetCharIndexFromPoint(Point point) {
			return GetTextBoxCharIndexFromPoint(TextBox, point);
		}
		/// <summary>
		/// Base property updates run first, then the TextBox is brought in line with them.
		/// </summary>
		public override void UpdateProperties(string propertyName) {
			base.UpdateProperties(propertyName);
			UpdateTextBoxProperties(TextBox);
		}
		protected override System.Windows.Forms.Control CreateTextEditor() {
			return new System.Windows.Forms.TextBox();
		}
	}
}
