/*
 * The property grid tool window: a typed dock panel holding the designer's property grid.
 */
using DevExpress.XtraBars.Docking;
using DevExpress.XtraReports.Localization;

namespace DevExpress.XtraReports.UserDesigner {
	public class PropertyGridDockPanel : TypedDesignDockPanel {
		/// <summary>
		/// SetWindowVisibility matches its flags against this value to show or hide this panel.
		/// </summary>
		protected internal override DesignDockPanelType PanelType { get { return DesignDockPanelType.PropertyGrid; } }
		protected override string LocalizedText { get { return ReportLocalizer.GetString(ReportStringId.UD_PropertyGridDockPanel); } }
		public PropertyGridDockPanel(DockManager dockManager, DockingStyle dock) : base(dockManager, dock) { }
		public PropertyGridDockPanel() : base() { }
		/// <summary>
		/// Runs from the base constructor, before this class's constructor body; the returned
		/// property grid is docked to fill the panel.
		/// </summary>
		protected override IDesignControl CreateDesignControl() {
			return new XRDesignPropertyGrid();
		}
	}
}
