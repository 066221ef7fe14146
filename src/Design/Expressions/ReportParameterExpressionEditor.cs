/*
 * Gives a parameter-expression editor and a parameter-value type converter one
 * ReportExpressionEditorParameterAdapter each, through the GetParameterAdapter override, so the
 * logic they inherit works against report parameters.
 */
using System.ComponentModel.Design;
using System.Windows.Forms;
using DevExpress.Utils.UI.Native.Parameters;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.Design.Editors.ExpressionEditor;
using DevExpress.XtraReports.Native.ExpressionEditor;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design.Expressions {
	public class ReportParameterExpressionEditor : ParameterExpressionEditor {
		/// <summary>
		/// Each instance creates its own adapter once, and every GetParameterAdapter call returns
		/// that same object.
		/// </summary>
		ReportExpressionEditorParameterAdapter adapter = new ReportExpressionEditorParameterAdapter();
		protected override IParameterModelAdapter GetParameterAdapter() {
			return adapter;
		}

	}
	class ReportParameterValueExpressionTypeConverter : ParameterValueExpressionTypeConverter {
		ReportExpressionEditorParameterAdapter adapter = new ReportExpressionEditorParameterAdapter();
		protected override IParameterModelAdapter GetParameterAdapter() {
			return adapter;
		}
	}
}
