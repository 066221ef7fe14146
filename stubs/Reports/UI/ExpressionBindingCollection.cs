/*
 * Stand-in for the reporting engine's collection of a control's expression bindings.
 */
using System.Collections.ObjectModel;

namespace DevExpress.XtraReports.UI {
	public partial class ExpressionBindingCollection : Collection<ExpressionBinding> {
	}
}
