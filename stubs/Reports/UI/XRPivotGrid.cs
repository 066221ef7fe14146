/*
 * Stand-in for the reporting engine's pivot grid control: a control with its pivot fields.
 */
using System.ComponentModel;
using DevExpress.XtraReports.UI.PivotGrid;

namespace DevExpress.XtraReports.UI {
	[ToolboxItem(true)]
	public partial class XRPivotGrid : XRControl {
		readonly XRPivotGridFieldCollection fields;
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public XRPivotGridFieldCollection Fields { get { return fields; } }
	}
}
