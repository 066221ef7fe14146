/*
 * The ribbon designer form: a ribbon and a status bar around the same dock manager and MDI
 * controller as the standard form. The ribbon controller builds the ribbon and follows the design
 * panel that the report opens in.
 */
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.UserDesigner {
	public class XRDesignRibbonForm : Form, IDesignForm {
		readonly XRDesignDockManager dockManager;
		readonly XRDesignMdiController mdiController;
		readonly XRDesignRibbonController ribbonController;
		readonly RibbonControl ribbonControl;
		readonly RibbonStatusBar ribbonStatusBar;
		readonly UserLookAndFeel lookAndFeel;

		public XRDesignRibbonForm() {
			Text = "Report Designer";
			Size = new System.Drawing.Size(1000, 750);
			lookAndFeel = new UserLookAndFeel(this);
			ribbonControl = new RibbonControl();
			ribbonStatusBar = new RibbonStatusBar() { Ribbon = ribbonControl };
			Controls.Add(ribbonControl);
			Controls.Add(ribbonStatusBar);
			dockManager = new XRDesignDockManager() { Form = this };
			dockManager.CreateDesignDockPanels();
			mdiController = new XRDesignMdiController() { Form = this };
			ribbonController = new XRDesignRibbonController() { RibbonStatusBar = ribbonStatusBar, RibbonControl = ribbonControl };
		}
		public XRDesignDockManager DesignDockManager { get { return dockManager; } }
		public XRDesignMdiController DesignMdiController { get { return mdiController; } }
		public XRDesignRibbonController RibbonController { get { return ribbonController; } }
		public RibbonControl RibbonControl { get { return ribbonControl; } }
		public UserLookAndFeel LookAndFeel { get { return lookAndFeel; } }
		bool ISupportLookAndFeel.IgnoreChildren { get { return false; } }
		public void SetWindowVisibility(DesignDockPanelType designDockPanels, bool visible) {
			dockManager.SetWindowVisibility(designDockPanels, visible);
		}
		public void OpenReport(XtraReport report) {
			OpenReport(report, null);
		}
		public void OpenReport(XtraReport report, UserLookAndFeel lookAndFeel) {
			if(lookAndFeel != null)
				this.lookAndFeel.ParentLookAndFeel = lookAndFeel;
			XRDesignPanel panel = mdiController.OpenReport(report);
			dockManager.XRDesignPanel = panel;
			ribbonController.XRDesignPanel = panel;
		}
		protected override void Dispose(bool disposing) {
			if(disposing) {
				ribbonController.Dispose();
				mdiController.Dispose();
				dockManager.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
