/*
 * Expression editor form that lists the report's parameters beside the expression when its logic
 * asks for them; the calculated field and formatting rule condition forms derive from it.
 */
using System.ComponentModel.Design;
using System.Windows.Forms;
using DevExpress.XtraEditors.Design;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	public abstract class ExpressionEditorWithParametersForm : ExpressionEditorForm, IExpressionEditorWithParameters {
		readonly ListBox parameterList = new ListBox { Dock = DockStyle.Right, Visible = false };
		protected ExpressionEditorWithParametersForm(object contextInstance, IDesignerHost designerHost, string text)
			: base(contextInstance) {
			Parameters = (designerHost?.RootComponent as XtraReport)?.Parameters;
			Text = text;
			Controls.Add(parameterList);
		}
		public ParameterCollection Parameters { get; private set; }
		public void ShowParametersEditor() {
			parameterList.DataSource = Parameters;
			parameterList.DisplayMember = "Name";
			parameterList.Visible = true;
		}
		public void HideParametersEditor() {
			parameterList.Visible = false;
		}
	}
}
