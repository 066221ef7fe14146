/*
 * Stand-in for the reporting engine's expression evaluation handlers at design time: the report
 * whose items expressions may name, if any.
 */
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Expressions.Native {
	public static partial class ExpressionEvaluatorFactory {
		public static DesignerExpressionHandlers GetDesignerHandlers(XtraReport report) {
			return new DesignerExpressionHandlers(report);
		}
	}
}
