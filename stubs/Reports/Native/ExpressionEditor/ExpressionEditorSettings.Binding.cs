/*
 * Stand-in for the reporting engine's expression editor settings of an expression binding: the
 * property's type, the bound property path and event, and whether summary functions are offered.
 */
using System;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Native.ExpressionEditor {
	public partial class ExpressionEditorSettings {
		public bool IsSummary { get; set; }
		public string PropertyPath { get; set; }
		public string EventName { get; set; }
		public static ExpressionEditorSettings CreateForExpressionBinding(Type resultType, bool isSummary, string propertyPath, string eventName, XRControl control, DataBindingMode mode) {
			return new ExpressionEditorSettings { Caption = "Expression Editor", ResultType = resultType, IsSummary = isSummary, PropertyPath = propertyPath, EventName = eventName, HasCrossTabCellFunctionality = control is DevExpress.XtraReports.UI.CrossTab.XRCrossTabCell };
		}
	}
}
