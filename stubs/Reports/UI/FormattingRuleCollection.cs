/*
 * Stand-in for the reporting engine's collection of the formatting rules a control uses.
 */
using System.Collections.ObjectModel;

namespace DevExpress.XtraReports.UI {
	public partial class FormattingRuleCollection : Collection<FormattingRule> {
	}
}
