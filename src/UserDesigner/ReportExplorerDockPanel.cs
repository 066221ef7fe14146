/*
 * Fixes the tree-view docking panel's type and localized caption and supplies a report explorer
 * control as its tree content; both constructors only forward to the base.
 */
using DevExpress.XtraBars.Docking;
using DevExpress.XtraReports.Localization;
using System.Text;
using System.Windows.Forms;
namespace DevExpress.XtraReports.UserDesigner {
    public class ReportExplorerDockPanel : TreeViewDesignDockPanel {
        protected internal override DesignDockPanelType PanelType => DesignDockPanelType.ReportExplorer;
        protected override string LocalizedText => ReportLocalizer.GetString(ReportStringId.UD_ReportExplorerDockPanel);
        public ReportExplorerDockPanel(DockManager dockManager, DockingStyle dock) : base(dockManager, dock) { }
        public ReportExplorerDockPanel() : base() { }

        /// <summary>
        /// Builds a new XRDesignReportExplorer on every call, so panels never share one instance.
        /// </summary>
        protected override IDesignControl CreateTreeViewDesignControl() {
            return new XRDesignReportExplorer();
        }
    }
}
