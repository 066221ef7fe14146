/*
 * Stand-in for the reporting engine's sheet of a report's formatting rules.
 */
using System.Collections.ObjectModel;

namespace DevExpress.XtraReports.UI {
	public partial class FormattingRuleSheet : Collection<FormattingRule> {
	}
}
