/*
 * Stand-in for the reporting engine's formatting rule: a condition and the formatting it applies.
 */
namespace DevExpress.XtraReports.UI {
	public partial class FormattingRule {
	}
}
