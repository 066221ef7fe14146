/*
 * The field list tool window: a tree-view dock panel holding the field list of the report.
 */
using DevExpress.XtraBars.Docking;
using DevExpress.XtraReports.Localization;

namespace DevExpress.XtraReports.UserDesigner {
	public class FieldListDockPanel : TreeViewDesignDockPanel {
		protected internal override DesignDockPanelType PanelType { get { return DesignDockPanelType.FieldList; } }
		protected override string LocalizedText { get { return ReportLocalizer.GetString(ReportStringId.UD_FieldListDockPanel); } }
		public FieldListDockPanel(DockManager dockManager, DockingStyle dock) : base(dockManager, dock) { }
		public FieldListDockPanel() : base() { }
		protected override IDesignControl CreateTreeViewDesignControl() {
			return new XRDesignFieldList();
		}
	}
}
