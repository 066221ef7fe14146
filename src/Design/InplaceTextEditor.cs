/*
 * Lets the user edit a report control's text in place and writes the result back to the control
 * when editing ends. The editor is an EditableFieldTextBox. CommitChanges picks one of two paths.
 * If the control has a BeforePrint/Text expression binding, or the box was flagged by pasting an
 * expression, the text is stored as that binding. Otherwise it becomes the control's Text
 * property.
 */
namespace DevExpress.XtraReports.Design {
	using System.ComponentModel.Design;
	using System.Windows.Forms;
	using DevExpress.XtraReports.UI;
	using DevExpress.Utils;
	
	/// <summary>
	/// Selection, undo and cut pass straight to the underlying TextBox, so their behaviour is the
	/// TextBox's own.
	/// </summary>
	public class InplaceTextEditor : InplaceTextEditorBaseEx {
		protected TextBox TextBox { get { return (TextBox)Control; } }
		protected override string CurrentText { get { return TextBox.Text; } }
		public override bool CanUndo { get { return TextBox.CanUndo; } }		
		public override void Undo() { TextBox.Undo(); }
		public override void Cut() { TextBox.Cut(); }
		public override string SelectedText { get { return TextBox.SelectedText; } set { TextBox.SelectedText = value; } }
		public override int SelectionStart { get { return TextBox.SelectionStart; } set { TextBox.SelectionStart = value; } }
		public override int SelectionLength { get { return TextBox.SelectionLength; } set { TextBox.SelectionLength = value; } }
		
		public InplaceTextEditor(IDesignerHost designerHost, XRFieldEmbeddableControl control, string text, bool selectAll) :
			base(designerHost, control, text, selectAll) { }
		/// <summary>
		/// Returns the raw text with its line breaks. The single-line variant overrides this.
		/// </summary>
		protected virtual string GetInputString() {
			return Control.Text;
		}
		protected override void CommitChanges() {
			XRLabel label = XRControl as XRLabel;
			// Text that spans more than one line turns a single-line label into a multiline one.
			// For example, "a\r\nb" gives two Lines, so Multiline becomes true.
			if(label != null && !label.Multiline) {
				if(TextBox.Lines.Length > 1)
					label.Multiline = true;
			}
			XtraReports.UI.ExpressionBinding expressionBinding = XRControl.ExpressionBindings["BeforePrint", "Text"];
			// The pasted-expression flag counts too, so an expression pasted into a control with
			// no binding is still stored as a binding.
			bool hasExpressionBinding = expressionBinding != null || EditableFieldTextBox.ControlHasExpressionBinding(Control);
			if(hasExpressionBinding) {
				// The user edits display names; the binding must hold real names, so the text is
				// converted first.
				string expression = DevExpress.XtraReports.Expressions.Native.ReportExpressionEditorDescriptor.ToRealNamesSafe(XRControl.Report, Control.Text);				
				PerformInTransaction(string.Format("Assign {0}.ExpressionBindings[{1}, {2}]", XRControl.Name, XtraReports.UI.ExpressionBinding.DefaultEventName, XtraReports.UI.ExpressionBinding.DefaultPropertyName), () => {
					RaiseComponentChanging(ComponentChangeService, XRControl, "ExpressionBindings");
					if(expressionBinding != null)
						XRControl.ExpressionBindings.Remove(expressionBinding);
					// Empty text removes the binding and adds no new one.
					if(!string.IsNullOrEmpty(expression)) {
						XRControl.ExpressionBindings.Add(new XtraReports.UI.ExpressionBinding(XtraReports.UI.ExpressionBinding.DefaultEventName, XtraReports.UI.ExpressionBinding.DefaultPropertyName, expression));
					}
					XRControlDesignerBase.RaiseComponentChanged(ComponentChangeService, XRControl, "ExpressionBindings", null, null);
				});
			}
			else
				PerformInTransaction(string.Format("Change {0}.Text", XRControl.Name), () => {
					SetPropertyRealValue("Text", GetInputString());
					// Plain text replaces embedded field text, so any old Text binding would
					// conflict and is dropped.
					if(HasEmbeddedFields)
						RemoveTextBinding();
				});
		}
		protected override void InitTextControl(bool selectAll) {
			InitTextBox(TextBox, selectAll);
			base.InitTextControl(selectAll);
		}
		protected override int GetCharIndexFromPoint(System.Drawing.Point point) {
			return GetTextBoxCharIndexFromPoint(this.TextBox, point);
		}
		public override void UpdateProperties(string propertyName) {
			base.UpdateProperties(propertyName);
			UpdateTextBoxProperties(this.TextBox);
		}
		/// <summary>
		/// The flag is set at creation so that copying from this box marks the clipboard data as an
		/// expression.
		/// </summary>
		protected override Control CreateTextEditor() {
			EditableFieldTextBox editText = new EditableFieldTextBox();
			if(XRControl.ExpressionBindings["BeforePrint", "Text"] != null)
				editText.HasExpressionBinding = true;
			return editText;
		}
	}
}
