/*
 * Stand-in for the reporting engine's report control: whether any expression is bound to it.
 */
using System.ComponentModel;

namespace DevExpress.XtraReports.UI {
	public partial class XRControl {
		[Browsable(false)]
		public bool HasExpressions { get { return ExpressionBindings.Count > 0; } }
	}
}
