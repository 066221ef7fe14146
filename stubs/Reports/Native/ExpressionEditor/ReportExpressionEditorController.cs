/*
 * Stand-in for the reporting engine's expression editor controller.
 */
using System.Windows.Forms;
using DevExpress.Data.Controls.ExpressionEditor;
using DevExpress.DataAccess.UI.ExpressionEditor;
using DevExpress.Utils;
using DevExpress.XtraRichEdit;

namespace DevExpress.XtraReports.Native.ExpressionEditor {
	public partial class ReportExpressionEditorController : ExpressionEditorController {
		public ReportExpressionEditorController(RichEditControl richEdit, ListBox autoComplete, ExpressionDocumentationControl documentationControl, ToolTipController toolTipController, ExpressionEditorContext context)
			: base(richEdit, autoComplete, documentationControl, toolTipController, context) {
		}
	}
}
