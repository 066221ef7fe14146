/*
 * Stand-in for the printing library's watermark dialog: it edits a copy of a watermark, shown on
 * a page of the given page settings.
 */
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.XtraPrinting.Drawing;

namespace DevExpress.XtraPrinting.Native.WinControls {
	public partial class WatermarkEditorForm : Form {
		readonly TextBox textBox = new TextBox() { Name = "textBox", Width = 220 };
		readonly CheckBox showBehindBox = new CheckBox() { Name = "showBehindBox", Text = "Show behind the content", AutoSize = true };
		readonly Watermark watermark = new Watermark();
		/// <summary>
		/// This stub edits only the watermark's text and ShowBehind and never reads PageSettings,
		/// while the printing library's watermark dialog also edits picture and text look and shows
		/// a page preview.
		/// </summary>
		public WatermarkEditorForm() {
			Text = "Watermark";
			ClientSize = new Size(280, 150);
			Button okButton = new Button() { Name = "okButton", Text = "OK", DialogResult = DialogResult.OK };
			Button cancelButton = new Button() { Name = "cancelButton", Text = "Cancel", DialogResult = DialogResult.Cancel };
			AcceptButton = okButton;
			CancelButton = cancelButton;
			FlowLayoutPanel panel = new FlowLayoutPanel() { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Padding = new Padding(8) };
			panel.Controls.AddRange(new Control[] { new Label() { Text = "Text", AutoSize = true }, textBox, showBehindBox });
			FlowLayoutPanel buttons = new FlowLayoutPanel() { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
			buttons.Controls.AddRange(new Control[] { cancelButton, okButton });
			Controls.Add(panel);
			Controls.Add(buttons);
			textBox.TextChanged += (s, e) => watermark.Text = textBox.Text;
			showBehindBox.CheckedChanged += (s, e) => watermark.ShowBehind = showBehindBox.Checked;
		}
		public PageSettings PageSettings { get; } = new PageSettings();
		public Watermark Watermark { get { return watermark; } }
		public void Assign(Watermark source) {
			watermark.CopyFrom(source);
			textBox.Text = source.Text;
			showBehindBox.Checked = source.ShowBehind;
		}
	}
}
