/*
 * Stand-in for the reporting engine's customization of the expression editor: functions a
 * program adds to those the editor offers.
 */
using System.Collections.Generic;
using DevExpress.Data.Controls.ExpressionEditor;

namespace DevExpress.XtraReports.Native.ExpressionEditor {
	public partial class ReportExpressionEditorCustomizationService : IExpressionEditorCustomizationService {
		public List<FunctionInfo> AdditionalFunctions { get; } = new List<FunctionInfo>();
		public void CustomizeContext(ExpressionEditorContext context) {
			if(context != null)
				context.Functions.AddRange(AdditionalFunctions);
		}
	}
}
