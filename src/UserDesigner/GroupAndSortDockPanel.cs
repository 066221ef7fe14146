/*
 * Puts the group-and-sort designer control in a typed docking panel with a fixed panel type and
 * localized caption, and passes light-view changes on to that control.
 */
using DevExpress.XtraBars.Docking;
using DevExpress.XtraReports.Localization;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils.CommonDialogs;
using DevExpress.Utils.CommonDialogs.Internal;
namespace DevExpress.XtraReports.UserDesigner {
    public class GroupAndSortDockPanel : TypedDesignDockPanel {
        protected internal override DesignDockPanelType PanelType => DesignDockPanelType.GroupAndSort;
        protected override string LocalizedText => ReportLocalizer.GetString(ReportStringId.UD_GroupAndSortDockPanel);
        public GroupAndSortDockPanel(DockManager dockManager, DockingStyle dock) : base(dockManager, dock) { }
        public GroupAndSortDockPanel() : base() { }

        /// <summary>
        /// Returns a new XRDesignGroupAndSort on each call; UpdateLightView acts only when
        /// DesignControl has this type.
        /// </summary>
        protected override IDesignControl CreateDesignControl() {
            return new XRDesignGroupAndSort();
        }

        protected override void UpdateLightView(bool lightViewEnabled) {
            // The as-cast gives null when DesignControl is missing or of another type, and the
            // light-view change is then ignored.
            XRDesignGroupAndSort control = DesignControl as XRDesignGroupAndSort;
            if(control != null)
                control.UpdateLightView(lightViewEnabled);
        }
    }
}
