/*
 * Dialog that edits a format string: a list of standard formats fills the pattern box, and a
 * preview shows a sample number and a sample date formatted with the pattern (each where the
 * pattern suits it), or that the pattern is invalid. EditValue is the pattern as it stands when the dialog closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraReports.Design {
	public class XRFormatStringEditorForm : Form {
		static readonly string[] StandardFormats = new string[] { "{0}", "{0:n2}", "{0:c2}", "{0:p0}", "{0:0.00}", "{0:d}", "{0:D}", "{0:t}", "{0:g}" };
		const decimal SampleNumber = 1234.5m;
		static readonly DateTime SampleDate = new DateTime(2001, 2, 3, 14, 5, 6);
		readonly ListBox formatList = new ListBox() { Name = "formatList", Dock = DockStyle.Fill, IntegralHeight = false };
		readonly TextBox patternBox = new TextBox() { Name = "patternBox", Dock = DockStyle.Top };
		readonly Label previewLabel = new Label() { Name = "previewLabel", Dock = DockStyle.Top, Height = 40 };
		public XRFormatStringEditorForm(string formatString, IServiceProvider serviceProvider, ITypeDescriptorContext context) {
			Text = "Format String Editor";
			ClientSize = new Size(360, 300);
			StartPosition = FormStartPosition.CenterParent;
			Button okButton = new Button() { Name = "okButton", Text = "OK", DialogResult = DialogResult.OK };
			Button cancelButton = new Button() { Name = "cancelButton", Text = "Cancel", DialogResult = DialogResult.Cancel };
			FlowLayoutPanel buttons = new FlowLayoutPanel() { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
			buttons.Controls.Add(cancelButton);
			buttons.Controls.Add(okButton);
			AcceptButton = okButton;
			CancelButton = cancelButton;
			formatList.Items.AddRange(StandardFormats);
			Controls.Add(formatList);
			Controls.Add(previewLabel);
			Controls.Add(patternBox);
			Controls.Add(buttons);
			patternBox.Text = formatString ?? string.Empty;
			formatList.SelectedItem = patternBox.Text;
			formatList.SelectedIndexChanged += (s, e) => {
				if(formatList.SelectedItem != null)
					patternBox.Text = (string)formatList.SelectedItem;
			};
			patternBox.TextChanged += (s, e) => UpdatePreview();
			UpdatePreview();
		}
		public string EditValue { get { return patternBox.Text; } }
		void UpdatePreview() {
			if(string.IsNullOrEmpty(patternBox.Text)) {
				previewLabel.Text = string.Empty;
				return;
			}
			string number = TryFormat(SampleNumber);
			string date = TryFormat(SampleDate);
			previewLabel.Text = number == null && date == null ? "The format string is not valid." : string.Join(Environment.NewLine, new string[] { number, date });
		}
		string TryFormat(object sample) {
			try {
				return string.Format(patternBox.Text, sample);
			} catch(FormatException) {
				return null;
			}
		}
	}
}
