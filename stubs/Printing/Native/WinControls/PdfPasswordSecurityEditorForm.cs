/*
 * Stand-in for the printing library's PDF password dialog: it shows the options' passwords and
 * writes the edited ones back when OK is clicked.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraPrinting.Native.WinControls {
	public partial class PdfPasswordSecurityEditorForm : Form {
		readonly TextBox openPasswordBox = new TextBox() { Name = "openPasswordBox", UseSystemPasswordChar = true, Width = 200 };
		readonly TextBox permissionsPasswordBox = new TextBox() { Name = "permissionsPasswordBox", UseSystemPasswordChar = true, Width = 200 };
		PdfPasswordSecurityOptions options;
		/// <summary>
		/// This stub edits only the open and permissions passwords, while the printing library's
		/// PDF password dialog also sets the document's permissions.
		/// </summary>
		public PdfPasswordSecurityEditorForm() {
			Text = "PDF Password Security";
			ClientSize = new Size(260, 170);
			Button okButton = new Button() { Name = "okButton", Text = "OK", DialogResult = DialogResult.OK };
			Button cancelButton = new Button() { Name = "cancelButton", Text = "Cancel", DialogResult = DialogResult.Cancel };
			okButton.Click += OnOkClick;
			AcceptButton = okButton;
			CancelButton = cancelButton;
			FlowLayoutPanel panel = new FlowLayoutPanel() { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Padding = new Padding(8) };
			panel.Controls.AddRange(new Control[] { new Label() { Text = "Document open password", AutoSize = true }, openPasswordBox,
				new Label() { Text = "Permissions password", AutoSize = true }, permissionsPasswordBox });
			FlowLayoutPanel buttons = new FlowLayoutPanel() { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
			buttons.Controls.AddRange(new Control[] { cancelButton, okButton });
			Controls.Add(panel);
			Controls.Add(buttons);
		}
		public void Init(PdfPasswordSecurityOptions options) {
			this.options = options;
			openPasswordBox.Text = options.OpenPassword;
			permissionsPasswordBox.Text = options.PermissionsPassword;
		}
		void OnOkClick(object sender, System.EventArgs e) {
			if(options == null)
				return;
			options.OpenPassword = openPasswordBox.Text;
			options.PermissionsPassword = permissionsPasswordBox.Text;
		}
	}
}
