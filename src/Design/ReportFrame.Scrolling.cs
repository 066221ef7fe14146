/*
 * The design view's rulers brought up to date together, and the look and feel the view paints in.
 */
using DevExpress.LookAndFeel;
using DevExpress.LookAndFeel.DesignService;

namespace DevExpress.XtraReports.Design {
	public partial class ReportFrame {
		public UserLookAndFeel LookAndFeel { get { return DesignLookAndFeelHelper.GetLookAndFeel(host); } }
		public void UpdateRulers() {
			UpdateHRuler();
			UpdateVRuler();
		}
	}
}
