/*
 * Stand-in for the reporting engine's formatting rule, a component applying appearance under a condition.
 */
using System.ComponentModel;

namespace DevExpress.XtraReports.UI {
	public partial class FormattingRule : Component {
	}
}
