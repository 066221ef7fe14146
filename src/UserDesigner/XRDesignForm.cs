/*
 * The standard designer form: a dock manager for the tool windows and an MDI controller that
 * opens the report in a design panel filling the form. A look and feel given with the report
 * becomes the parent of the form's own.
 */
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.UserDesigner {
	public partial class XRDesignForm : Form, IDesignForm {
		readonly XRDesignDockManager dockManager;
		readonly XRDesignMdiController mdiController;
		readonly UserLookAndFeel lookAndFeel;

		public XRDesignForm() {
			Text = "Report Designer";
			Size = new System.Drawing.Size(1000, 750);
			lookAndFeel = new UserLookAndFeel(this);
			dockManager = new XRDesignDockManager() { Form = this };
			dockManager.CreateDesignDockPanels();
			mdiController = new XRDesignMdiController() { Form = this };
		}
		public XRDesignDockManager DesignDockManager { get { return dockManager; } }
		public XRDesignMdiController DesignMdiController { get { return mdiController; } }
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
			dockManager.XRDesignPanel = mdiController.OpenReport(report);
		}
		protected override void Dispose(bool disposing) {
			if(disposing) {
				mdiController.Dispose();
				dockManager.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
