/*
 * Stand-in for the reporting engine's report, the parts the design surface reads: snapping mode
 * and grid size.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;

namespace DevExpress.XtraReports.UI {
	public partial class XtraReport {
		public float SnapGridSize { get; set; } = 12.5f;
		[Browsable(false)]
		public SizeF GridSizeF { get { return new SizeF(SnapGridSize, SnapGridSize); } }
	}
}
