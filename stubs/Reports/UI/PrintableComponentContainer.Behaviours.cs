/*
 * Stand-in for the reporting engine's printable-component container: the designer the host gives
 * it.
 */
using System.ComponentModel;

namespace DevExpress.XtraReports.UI {
	[Designer("DevExpress.XtraReports.Design.PrintableComponentContainerDesigner, Designer")]
	public partial class PrintableComponentContainer {
	}
}
