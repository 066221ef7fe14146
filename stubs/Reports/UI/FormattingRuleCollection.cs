/*
 * Stand-in for the reporting engine's formatting rules a control refers to.
 */
using System.Collections.ObjectModel;

namespace DevExpress.XtraReports.UI {
	public partial class FormattingRuleCollection : Collection<FormattingRule> {
	}
}
