/*
 * Stand-in for the reporting engine's pivot grid field, a component of the pivot grid control.
 */
using System.ComponentModel;

namespace DevExpress.XtraReports.UI.PivotGrid {
	public partial class XRPivotGridField : Component {
	}
}
