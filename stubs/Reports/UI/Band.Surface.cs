/*
 * Stand-in for the reporting engine's bands, the parts the design surface reads: the band's
 * designer.
 */
using System.ComponentModel;
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.UI {
	[Designer("DevExpress.XtraReports.Design.BandDesigner, Designer", typeof(IDesigner))]
	public abstract partial class Band {
	}
}
