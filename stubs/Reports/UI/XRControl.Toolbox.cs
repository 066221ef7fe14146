/*
 * Stand-in for the reporting engine's toolbox icons of its controls (blank placeholder images).
 */
using DevExpress.Utils.Design;

namespace DevExpress.XtraReports.UI {
	[ToolboxSvgImage("DevExpress.XtraReports.Images.XRControl.svg, Stubs")]
	[ToolboxBitmap24("DevExpress.XtraReports.Images.XRControl24.png, Stubs")]
	[ToolboxBitmap32("DevExpress.XtraReports.Images.XRControl32.png, Stubs")]
	public partial class XRControl {
	}
}
