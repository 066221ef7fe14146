/*
 * Base of the editors that edit a report control's text in place, in a text control shown over the
 * control on the design surface. The constructor creates the text control and fills it with the
 * given text, or with the control's own text when none is given, then sets it up: the control's
 * font, the caret at the end or all text selected. Close commits the edit when asked and disposes
 * the text control.
 */
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	public abstract partial class InplaceTextEditorBase {
		protected InplaceTextEditorBase(IDesignerHost designerHost, XRControl xrControl, string text, bool selectAll) {
			DesignerHost = designerHost;
			XRControl = xrControl;
			Control = CreateTextEditor();
			if(text != null)
				Control.Text = text;
			else
				InitTextControlText();
			InitTextControl(selectAll);
		}
		protected IDesignerHost DesignerHost { get; private set; }
		protected XRControl XRControl { get; private set; }
		public Control Control { get; private set; }
		protected abstract string CurrentText { get; }
		public abstract bool CanUndo { get; }
		public abstract void Undo();
		public abstract void Cut();
		public abstract string SelectedText { get; set; }
		public abstract int SelectionStart { get; set; }
		public abstract int SelectionLength { get; set; }
		protected abstract Control CreateTextEditor();
		protected abstract void CommitChanges();
		protected abstract int GetCharIndexFromPoint(Point point);
		protected virtual void InitTextControlText() {
			Control.Text = XRControl.Text;
		}
		protected virtual void InitTextControl(bool selectAll) {
			UpdateProperties(null);
		}
		public virtual void UpdateProperties(string propertyName) {
			Control.Font = XRControl.Font;
		}
		protected static void InitTextBox(TextBox textBox, bool selectAll) {
			textBox.Multiline = true;
			textBox.BorderStyle = BorderStyle.None;
			if(selectAll)
				textBox.SelectAll();
			else
				textBox.Select(textBox.TextLength, 0);
		}
		protected static int GetTextBoxCharIndexFromPoint(TextBox textBox, Point point) {
			return textBox.GetCharIndexFromPosition(textBox.PointToClient(point));
		}
		protected void UpdateTextBoxProperties(TextBox textBox) {
			textBox.ScrollToCaret();
		}
		public virtual void Close(bool commit) {
			if(commit)
				CommitChanges();
			Control.Dispose();
		}
	}
}
