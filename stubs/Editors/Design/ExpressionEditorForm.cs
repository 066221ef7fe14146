/*
 * Stand-in for the editors' expression editor form: the input categories its logic lists, a text
 * box with the expression the logic starts from, and OK, which closes the form only when the logic
 * accepts the expression (a warning line says what is wrong otherwise).
 */
using System.Windows.Forms;
using DevExpress.Data.ExpressionEditor;

namespace DevExpress.XtraEditors.Design {
	public partial class ExpressionEditorForm : Form, IExpressionEditor {
		readonly ListBox inputTypes = new ListBox { Dock = DockStyle.Left, Width = 140, Name = "inputTypes" };
		readonly TextBox expressionMemo = new TextBox { Dock = DockStyle.Fill, Multiline = true, Name = "expressionMemo" };
		readonly Label warningLabel = new Label { Dock = DockStyle.Bottom, Height = 20, Name = "warningLabel" };
		ExpressionEditorLogic logic;
		protected ExpressionEditorForm(object contextInstance) {
			ContextInstance = contextInstance;
			Width = 600;
			Height = 400;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 34 };
			var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
			var ok = new Button { Text = "OK", Name = "okButton" };
			ok.Click += (s, e) => Accept();
			buttons.Controls.Add(cancel);
			buttons.Controls.Add(ok);
			Controls.Add(expressionMemo);
			Controls.Add(inputTypes);
			Controls.Add(warningLabel);
			Controls.Add(buttons);
			AcceptButton = ok;
			CancelButton = cancel;
		}
		protected object ContextInstance { get; private set; }
		protected ExpressionEditorLogic Logic { get { return logic ?? (logic = CreateExpressionEditorLogic()); } }
		protected virtual ExpressionEditorLogic CreateExpressionEditorLogic() {
			return null;
		}
		public string Expression {
			get { return expressionMemo.Text; }
			set { expressionMemo.Text = value ?? string.Empty; }
		}
		public string Warning { get { return warningLabel.Text; } }
		protected override void OnLoad(System.EventArgs e) {
			base.OnLoad(e);
			if(Logic != null) {
				inputTypes.Items.AddRange(Logic.GetInputTypes());
				Expression = Logic.GetStartText();
			}
		}
		public bool Accept() {
			string error = Logic != null ? Logic.Validate(Expression) : null;
			warningLabel.Text = error ?? string.Empty;
			if(error != null)
				return false;
			DialogResult = DialogResult.OK;
			return true;
		}
		/// <summary>
		/// Gives back the id itself, minus a trailing ".Text" (so "Caption.Text" gives "Caption"),
		/// where the suite's form looks the id up in its localized resources.
		/// </summary>
		public virtual string GetResourceString(string stringId) {
			if(string.IsNullOrEmpty(stringId))
				return stringId;
			return stringId.EndsWith(".Text") ? stringId.Substring(0, stringId.Length - ".Text".Length) : stringId;
		}
	}
}
