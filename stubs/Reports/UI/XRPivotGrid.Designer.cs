/*
 * Stand-in for the reporting engine's pivot grid control: the project's designer and the print
 * options.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using DevExpress.XtraPivotGrid;

namespace DevExpress.XtraReports.UI {
	[Designer("DevExpress.XtraReports.Design.XRPivotGridDesigner, Designer", typeof(IDesigner))]
	public partial class XRPivotGrid {
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public PivotGridOptionsPrint OptionsPrint { get; } = new PivotGridOptionsPrint();
	}
}
