/*
 * Stand-in for the reporting engine's context factory: the common functions plus the report's
 * aggregate functions, and the report's field and report-item categories first.
 */
using DevExpress.Data.Controls.ExpressionEditor;
using DevExpress.DataAccess.Native.ExpressionEditor;
using DevExpress.XtraReports.Localization;

namespace DevExpress.XtraReports.Native.ExpressionEditor {
	public partial class ExpressionEditorContextFactory : ExpressionEditorContextFactoryBase {
		public ExpressionEditorContextFactory(ICriteriaOperatorValidatorProvider criteriaOperatorValidatorProvider, ExpressionEditorSettingsBase settings, IExpressionEditorColorProvider colorProvider)
			: base(criteriaOperatorValidatorProvider, settings, colorProvider) {
		}
		public override ExpressionEditorContext Create() {
			var context = base.Create();
			CustomizeContextCore(context);
			return context;
		}
		public static void CustomizeContextCore(ExpressionEditorContext context) {
			context.Categories.InsertRange(0, new[] { ReportStringId.UD_ExpressionEditorCategoryFields.GetString(), ReportStringId.UD_ExpressionEditorCategoryReportItems.GetString() });
			foreach(string name in new[] { "sumSum", "sumCount", "sumAvg", "sumMin", "sumMax", "FormatString" })
				context.Functions.Add(new FunctionInfo(name, "Functions", name + "()"));
		}
	}
}
