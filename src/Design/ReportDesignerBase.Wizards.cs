/*
 * What the report wizard's builder asks of the root designer: clearing the report's bands and their
 * controls through the host before a new layout is built, innermost first, and holding the design
 * view's layout while it is built.
 */
using System.ComponentModel.Design;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	public partial class ReportDesignerBase {
		public static void ClearReport(XtraReport report, IDesignerHost host) {
			foreach(Band band in report.Bands)
				DestroyControls(band, host);
			ControlDestroyer.Destroy(report.Bands, host);
		}
		static void DestroyControls(XRControl parent, IDesignerHost host) {
			foreach(XRControl control in parent.Controls)
				DestroyControls(control, host);
			ControlDestroyer.Destroy(parent.Controls, host);
		}
		Control DesignView { get { return ((IRootDesigner)this).GetView(ViewTechnology.Default) as Control; } }
		public void SuspendLayout() {
			DesignView?.SuspendLayout();
		}
		public void ResumeLayout() {
			DesignView?.ResumeLayout();
		}
	}
}
