/*
 * Stand-in for the expression editor's dialog: the editor control with OK and Cancel; OK closes it
 * only when the expression is valid, and a warning line under the editor names what is wrong
 * otherwise.
 */
using System.Windows.Forms;
using DevExpress.Data.Controls.ExpressionEditor;
using DevExpress.LookAndFeel;

namespace DevExpress.DataAccess.UI.ExpressionEditor {
	public partial class ExpressionEditorView : Form, IExpressionEditorView {
		protected readonly ExpressionEditorControl expressionEditor;
		readonly Button okButton = new Button { Text = "OK" };
		readonly Label warningLabel = new Label { Dock = DockStyle.Bottom, ForeColor = System.Drawing.Color.DarkRed, Height = 20 };
		public ExpressionEditorView(UserLookAndFeel lookAndFeel, ExpressionEditorControl expressionEditor) {
			this.expressionEditor = expressionEditor;
			LookAndFeel = lookAndFeel;
			Width = 700;
			Height = 450;
			ShowInTaskbar = false;
			var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 34 };
			var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
			buttons.Controls.Add(cancel);
			buttons.Controls.Add(okButton);
			okButton.Click += (s, e) => Accept();
			expressionEditor.Dock = DockStyle.Fill;
			Controls.Add(expressionEditor);
			Controls.Add(warningLabel);
			Controls.Add(buttons);
			AcceptButton = okButton;
			CancelButton = cancel;
		}
		public UserLookAndFeel LookAndFeel { get; private set; }
		public ExpressionEditorControl ExpressionEditor { get { return expressionEditor; } }
		public string Expression {
			get { return expressionEditor.Expression; }
			set { expressionEditor.Expression = value; }
		}
		public bool Accepted { get { return DialogResult == DialogResult.OK; } }
		public virtual void Start() {
			ShowDialog();
		}
		public bool Accept() {
			if(!ValidateExpression())
				return false;
			DialogResult = DialogResult.OK;
			if(!Modal)
				Close();
			return true;
		}
		protected virtual bool ValidateExpression() {
			string error = LastError = expressionEditor.ValidateExpression(Expression);
			if(error != null) {
				Warning(error);
				return false;
			}
			return true;
		}
		public string LastError { get; private set; }
		protected void Warning(string message) {
			LastError = message;
			warningLabel.Text = message;
		}
	}
}
