/*
 * Puts the script error list in a typed docking panel whose Enabled state follows the script
 * permission flag, and passes light-view changes on to the list control.
 */
using DevExpress.XtraBars.Docking;
using DevExpress.XtraReports.Localization;
using DevExpress.XtraReports.Security;
using System.Text;
using System.Windows.Forms;
namespace DevExpress.XtraReports.UserDesigner {
    public class ErrorListDockPanel : TypedDesignDockPanel {
        protected internal override DesignDockPanelType PanelType => DesignDockPanelType.ErrorList;
        protected override string LocalizedText => ReportLocalizer.GetString(ReportStringId.UD_ErrorListDockPanel);
        /// <summary>
        /// Reads the static permission flag afresh on each access.
        /// </summary>
        bool ScriptsAreEnabled { get { return !ScriptPermissionManager.ScriptsAreDisabled; } }
        public ErrorListDockPanel(DockManager dockManager, DockingStyle dock) : base(dockManager, dock) {
            // Enabled is set only here, after the base constructor has run, so it reflects the
            // flag at construction time.
            Enabled = ScriptsAreEnabled;
        }
        public ErrorListDockPanel() : base() {
            Enabled = ScriptsAreEnabled;
        }

        protected override IDesignControl CreateDesignControl() {
            return new XRDesignErrorList();
        }

        protected override void UpdateLightView(bool lightViewEnabled) {
            // A null or differently typed DesignControl makes this call do nothing.
            XRDesignErrorList control = DesignControl as XRDesignErrorList;
            if(control != null)
                control.UpdateLightView(lightViewEnabled);
        }
    }
}
