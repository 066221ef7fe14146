/*
 * Stand-in for the reporting engine's collection of a pivot grid's fields.
 */
using System.Collections.ObjectModel;

namespace DevExpress.XtraReports.UI.PivotGrid {
	public partial class XRPivotGridFieldCollection : Collection<XRPivotGridField> {
	}
}
