/*
 * Stand-in for the reporting engine's expression editor settings: which parts of the field list
 * and report items the editor shows.
 */
using System;
using DevExpress.DataAccess.Native.ExpressionEditor;

namespace DevExpress.XtraReports.Native.ExpressionEditor {
	public partial class ExpressionEditorSettings : ExpressionEditorSettingsBase {
		public bool HideReportItems { get; set; }
		public bool HideDataSource { get; set; }
		public bool ShowFullFieldList { get; set; }
		public bool HasCrossTabCellFunctionality { get; set; }
		public static ExpressionEditorSettings CreateForParameterExpression(Type parameterType) {
			return new ExpressionEditorSettings { Caption = "Value Expression", ResultType = parameterType, HideReportItems = true, HideDataSource = true };
		}
	}
}
