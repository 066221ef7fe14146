/*
 * Dialog that edits a label's summary over a bound field: the field, from the given field picker,
 * the function, the range it runs over, the format string and whether null values are ignored. It
 * starts from the label's summary and leaves it unchanged.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	/// <summary>
	/// Collects the summary settings for a bound label. The caller reads Func, Running,
	/// FormatString and IgnoreNullValues once ShowDialog returns OK, and applies them itself; the
	/// summary passed in is only read.
	/// </summary>
	public class XRSummaryEditorForm : Form {
		/// <summary>
		/// DropDownList lets the user pick only from the listed enum values, which the Func and
		/// Running casts depend on.
		/// </summary>
		readonly ComboBox functionBox = new ComboBox() { Name = "functionBox", DropDownStyle = ComboBoxStyle.DropDownList };
		readonly ComboBox runningBox = new ComboBox() { Name = "runningBox", DropDownStyle = ComboBoxStyle.DropDownList };
		readonly TextBox formatBox = new TextBox() { Name = "formatBox" };
		readonly CheckBox ignoreNullsBox = new CheckBox() { Name = "ignoreNullsBox", Text = "Ignore null values", AutoSize = true };
		/// <summary>
		/// fieldNameEditor is placed in the layout as it is, between the Field label and the
		/// function box.
		/// </summary>
		public XRSummaryEditorForm(DesignBindingFieldNameEditor fieldNameEditor, XRSummary summary, IDesignerHost host, ITypeDescriptorContext context) {
			Text = "Summary";
			ClientSize = new Size(320, 270);
			StartPosition = FormStartPosition.CenterParent;
			Button okButton = new Button() { Name = "okButton", Text = "OK", DialogResult = DialogResult.OK };
			Button cancelButton = new Button() { Name = "cancelButton", Text = "Cancel", DialogResult = DialogResult.Cancel };
			// Enter and Escape press these buttons, and their DialogResult closes the form with OK
			// or Cancel.
			AcceptButton = okButton;
			CancelButton = cancelButton;
			FlowLayoutPanel panel = new FlowLayoutPanel() { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Padding = new Padding(8) };
			panel.Controls.AddRange(new Control[] { new Label() { Text = "Field", AutoSize = true }, fieldNameEditor,
				new Label() { Text = "Function", AutoSize = true }, functionBox, new Label() { Text = "Running", AutoSize = true }, runningBox,
				new Label() { Text = "Format string", AutoSize = true }, formatBox, ignoreNullsBox });
			// RightToLeft puts the first control added (Cancel) at the right edge and OK to its
			// left.
			FlowLayoutPanel buttons = new FlowLayoutPanel() { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
			buttons.Controls.AddRange(new Control[] { cancelButton, okButton });
			Controls.Add(panel);
			Controls.Add(buttons);
			// The items are the boxed enum values themselves, so setting SelectedItem to
			// summary.Func below finds its match by value.
			foreach(object value in Enum.GetValues(typeof(SummaryFunc)))
				functionBox.Items.Add(value);
			foreach(object value in Enum.GetValues(typeof(SummaryRunning)))
				runningBox.Items.Add(value);
			functionBox.SelectedItem = summary.Func;
			runningBox.SelectedItem = summary.Running;
			formatBox.Text = summary.FormatString;
			ignoreNullsBox.Checked = summary.IgnoreNullValues;
		}
		/// <summary>
		/// These read the controls at the moment they are called, so read them after the dialog
		/// closes with OK and before the form is disposed.
		/// </summary>
		public SummaryFunc Func { get { return (SummaryFunc)functionBox.SelectedItem; } }
		public SummaryRunning Running { get { return (SummaryRunning)runningBox.SelectedItem; } }
		public string FormatString { get { return formatBox.Text; } }
		public bool IgnoreNullValues { get { return ignoreNullsBox.Checked; } }
	}
}
