/*
 * Stand-in for the reporting engine's bands, the parts the design surface reads: the band's
 * designer and the controls it prints, nested ones included.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.UI {
	[Designer("DevExpress.XtraReports.Design.BandDesigner, Designer", typeof(IDesigner))]
	public abstract partial class Band {
		public XRControl[] GetPrintableControls() {
			List<XRControl> result = new List<XRControl>();
			AddControls(this, result);
			return result.ToArray();
		}
		static void AddControls(XRControl parent, List<XRControl> result) {
			foreach(XRControl control in parent.Controls) {
				result.Add(control);
				AddControls(control, result);
			}
		}
	}
}
