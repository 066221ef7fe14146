/*
 * Shows the parameter dialog for one parameter, modal: its name and description. OK checks the
 * name through ValidateName (a handler throws to reject it, and the dialog stays open with the
 * message) and writes the values back to the parameter.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraReports.Parameters;

namespace DevExpress.XtraReports.Design {
	public class ParameterEditorFormRunner {
		readonly IServiceProvider serviceProvider;
		public ParameterEditorFormRunner(IServiceProvider serviceProvider) {
			this.serviceProvider = serviceProvider;
		}
		public event Action<string> ValidateName;
		public DialogResult Run(Parameter parameter, bool isNew) {
			using(Form form = new Form() { Text = isNew ? "Add Parameter" : "Edit Parameter", ClientSize = new Size(320, 110), FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent }) {
				TextBox name = new TextBox() { Name = "name", Text = parameter.Name, Bounds = new Rectangle(90, 10, 220, 20) };
				TextBox description = new TextBox() { Name = "description", Text = parameter.Description, Bounds = new Rectangle(90, 40, 220, 20) };
				Button ok = new Button() { Name = "ok", Text = "OK", Bounds = new Rectangle(150, 75, 75, 25) };
				Button cancel = new Button() { Name = "cancel", Text = "Cancel", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(235, 75, 75, 25) };
				ok.Click += (sender, e) => {
					try {
						if(ValidateName != null && name.Text != parameter.Name)
							ValidateName(name.Text);
					} catch(Exception ex) {
						MessageBox.Show(form, ex.Message, form.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						return;
					}
					form.DialogResult = DialogResult.OK;
				};
				Label nameLabel = new Label() { Text = "Name:", Bounds = new Rectangle(10, 13, 75, 20) };
				Label descriptionLabel = new Label() { Text = "Description:", Bounds = new Rectangle(10, 43, 75, 20) };
				form.Controls.AddRange(new Control[] { nameLabel, name, descriptionLabel, description, ok, cancel });
				form.AcceptButton = ok;
				form.CancelButton = cancel;
				DialogResult result = DialogRunner.ShowDialog(form, serviceProvider);
				if(result == DialogResult.OK) {
					parameter.Name = name.Text;
					parameter.Description = description.Text;
				}
				return result;
			}
		}
	}
}
