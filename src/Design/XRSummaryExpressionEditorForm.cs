/*
 * Dialog that edits a label's summary in expression mode: the function, the expression it sums up,
 * the range it runs over, and whether null values are ignored and strings are summed up as
 * numbers. It starts from the label's summary and its Text expression, where sumFunc(argument)
 * gives the function and the argument, and leaves them unchanged. Func is the Text expression it
 * makes: the argument wrapped in the function while the summary runs, else the argument alone.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	public class XRSummaryExpressionEditorForm : Form {
		readonly ComboBox functionBox = new ComboBox() { Name = "functionBox", DropDownStyle = ComboBoxStyle.DropDownList };
		readonly TextBox argumentBox = new TextBox() { Name = "argumentBox", Width = 280 };
		readonly ComboBox runningBox = new ComboBox() { Name = "runningBox", DropDownStyle = ComboBoxStyle.DropDownList };
		readonly CheckBox ignoreNullsBox = new CheckBox() { Name = "ignoreNullsBox", Text = "Ignore null values", AutoSize = true };
		readonly CheckBox stringsAsNumbersBox = new CheckBox() { Name = "stringsAsNumbersBox", Text = "Treat strings as numbers", AutoSize = true };
		public XRSummaryExpressionEditorForm(IServiceProvider serviceProvider, XRLabel label) {
			Text = "Summary";
			ClientSize = new Size(320, 270);
			StartPosition = FormStartPosition.CenterParent;
			Button okButton = new Button() { Name = "okButton", Text = "OK", DialogResult = DialogResult.OK };
			Button cancelButton = new Button() { Name = "cancelButton", Text = "Cancel", DialogResult = DialogResult.Cancel };
			AcceptButton = okButton;
			CancelButton = cancelButton;
			FlowLayoutPanel panel = new FlowLayoutPanel() { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Padding = new Padding(8) };
			panel.Controls.AddRange(new Control[] { new Label() { Text = "Function", AutoSize = true }, functionBox,
				new Label() { Text = "Expression", AutoSize = true }, argumentBox, new Label() { Text = "Running", AutoSize = true }, runningBox,
				ignoreNullsBox, stringsAsNumbersBox });
			FlowLayoutPanel buttons = new FlowLayoutPanel() { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
			buttons.Controls.AddRange(new Control[] { cancelButton, okButton });
			Controls.Add(panel);
			Controls.Add(buttons);
			foreach(object value in Enum.GetValues(typeof(SummaryFunc)))
				functionBox.Items.Add(value);
			foreach(object value in Enum.GetValues(typeof(SummaryRunning)))
				runningBox.Items.Add(value);
			XRSummary summary = label.Summary;
			functionBox.SelectedItem = summary.Func;
			runningBox.SelectedItem = summary.Running;
			ignoreNullsBox.Checked = summary.IgnoreNullValues;
			stringsAsNumbersBox.Checked = summary.TreatStringsAsNumerics;
			ExpressionBinding text = label.ExpressionBindings.GetExpressions("BeforePrint").FirstOrDefault(binding => binding.PropertyName == "Text");
			string expression = text != null ? text.Expression ?? string.Empty : string.Empty;
			Match match = Regex.Match(expression, @"^sum(\w+)\((.*)\)$");
			SummaryFunc func;
			if(match.Success && Enum.TryParse(match.Groups[1].Value, out func)) {
				functionBox.SelectedItem = func;
				expression = match.Groups[2].Value;
			}
			argumentBox.Text = expression;
		}
		public string Func {
			get { return Running != SummaryRunning.None ? "sum" + functionBox.SelectedItem + "(" + argumentBox.Text + ")" : argumentBox.Text; }
		}
		public SummaryRunning Running { get { return (SummaryRunning)runningBox.SelectedItem; } }
		public bool IgnoreNullValues { get { return ignoreNullsBox.Checked; } }
		public bool TreatStringsAsNumerics { get { return stringsAsNumbersBox.Checked; } }
	}
}
