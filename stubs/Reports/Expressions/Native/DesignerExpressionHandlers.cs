/*
 * Stand-in for the reporting engine's design-time expression handlers: the report whose items
 * expressions may name.
 */
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Expressions.Native {
	public partial class DesignerExpressionHandlers {
		public DesignerExpressionHandlers(XtraReport report) {
			Report = report;
		}
		public XtraReport Report { get; private set; }
	}
}
