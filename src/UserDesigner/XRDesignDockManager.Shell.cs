/*
 * The dock manager creates the designer's tool windows on its form and hands each the design
 * panel the form is showing.
 */
using DevExpress.XtraBars.Docking;

namespace DevExpress.XtraReports.UserDesigner {
	public partial class XRDesignDockManager {
		XRDesignPanel xrDesignPanel;
		public XRDesignPanel XRDesignPanel {
			get { return xrDesignPanel; }
			set {
				xrDesignPanel = value;
				foreach(TypedDesignDockPanel panel in GetDesignDockPanels())
					panel.XRDesignPanel = value;
			}
		}
		public void CreateDesignDockPanels() {
			new PropertyGridDockPanel(this, DockingStyle.Right);
			new ReportExplorerDockPanel(this, DockingStyle.Right);
			new FieldListDockPanel(this, DockingStyle.Right);
			new ReportGalleryDockPanel(this, DockingStyle.Right);
			new GroupAndSortDockPanel(this, DockingStyle.Bottom);
			new ErrorListDockPanel(this, DockingStyle.Bottom);
			new ToolBoxDockPanel(this, DockingStyle.Left);
			foreach(TypedDesignDockPanel panel in GetDesignDockPanels())
				panel.XRDesignPanel = xrDesignPanel;
		}
	}
}
