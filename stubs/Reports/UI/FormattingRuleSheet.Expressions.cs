/*
 * Stand-in for the reporting engine's formatting rule sheet: the report that holds it.
 */
namespace DevExpress.XtraReports.UI {
	public partial class FormattingRuleSheet {
		public XtraReport Report { get { return report; } }
	}
}
