/*
 * A tool window whose content is a tree view design control that each derived panel supplies.
 */
using DevExpress.XtraBars.Docking;

namespace DevExpress.XtraReports.UserDesigner {
	public abstract class TreeViewDesignDockPanel : TypedDesignDockPanel {
		protected TreeViewDesignDockPanel(DockManager dockManager, DockingStyle dock) : base(dockManager, dock) { }
		protected TreeViewDesignDockPanel() : base() { }
		protected abstract IDesignControl CreateTreeViewDesignControl();
		protected override IDesignControl CreateDesignControl() {
			return CreateTreeViewDesignControl();
		}
	}
}
