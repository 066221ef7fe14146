/*
 * Stand-in for the reporting engine's pivot grid control: a report control holding its fields.
 */
using System.ComponentModel;

namespace DevExpress.XtraReports.UI.PivotGrid {
	public partial class XRPivotGrid : XRControl {
		readonly XRPivotGridFieldCollection fields = new XRPivotGridFieldCollection();
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public XRPivotGridFieldCollection Fields { get { return fields; } }
	}
}
