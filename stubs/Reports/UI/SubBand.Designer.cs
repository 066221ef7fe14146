/*
 * Stand-in for the reporting engine's sub-band: designed by the project's sub-band designer.
 */
using System.ComponentModel;
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.UI {
	[Designer("DevExpress.XtraReports.Design.SubBandDesigner, Designer", typeof(IDesigner))]
	public partial class SubBand {
	}
}
