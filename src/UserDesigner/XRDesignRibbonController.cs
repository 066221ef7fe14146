/*
 * Joins a ribbon to the designer: an empty ribbon is built by the configurator, a ribbon built
 * before the localization, bands or scripts groups existed is brought up to date, a command item's click
 * goes to the active design panel (a button that drops down a gallery of values is left to its
 * item logic), each command item's logic follows the design panel, and the contextual categories
 * show while a control of their kind is the primary selection.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraPrinting.Preview;
using DevExpress.XtraReports.UserDesigner.Native;

namespace DevExpress.XtraReports.UserDesigner {
	public class XRDesignRibbonController : Component {
		readonly PrintRibbonController printRibbonController = new PrintRibbonController();
		RibbonControl ribbonControl;
		XRDesignPanel xrDesignPanel;
		ISelectionService selectionService;
		DesignComplexItemsLogic complexItemsLogic;
		public RibbonStatusBar RibbonStatusBar { get; set; }
		public RibbonControl RibbonControl {
			get { return ribbonControl; }
			set {
				if(ribbonControl == value)
					return;
				ribbonControl = value;
				printRibbonController.RibbonControl = value;
				if(ribbonControl != null)
					InitializeRibbon();
			}
		}
		internal PrintRibbonController PrintRibbonController { get { return printRibbonController; } }
		public event EventHandler DesignPanelChanged;
		public XRDesignPanel XRDesignPanel {
			get { return xrDesignPanel; }
			set {
				if(xrDesignPanel == value)
					return;
				if(xrDesignPanel != null)
					xrDesignPanel.Activated -= OnDesignPanelActivated;
				xrDesignPanel = value;
				if(xrDesignPanel != null)
					xrDesignPanel.Activated += OnDesignPanelActivated;
				BindSelectionService();
				DesignPanelChanged?.Invoke(this, EventArgs.Empty);
			}
		}
		void OnDesignPanelActivated(object sender, EventArgs e) {
			BindSelectionService();
		}
		void BindSelectionService() {
			if(selectionService != null)
				selectionService.SelectionChanged -= OnSelectionChanged;
			selectionService = xrDesignPanel?.GetService<ISelectionService>();
			if(selectionService != null)
				selectionService.SelectionChanged += OnSelectionChanged;
			UpdateCategories();
		}
		void InitializeRibbon() {
			if(ribbonControl.Pages.Count == 0)
				new XRDesignRibbonControllerConfigurator(ribbonControl, RibbonStatusBar).Configure();
			else {
				if(XRDesignRibbonLocalizationPageUpdater.NeedsUpdating(ribbonControl))
					new XRDesignRibbonLocalizationPageUpdater(ribbonControl, RibbonStatusBar).Configure();
				if(XRDesignRibbonBandsPageUpdater.NeedsUpdating(ribbonControl))
					new XRDesignRibbonBandsPageUpdater(ribbonControl, RibbonStatusBar).Configure();
				if(LegacyScriptsRibbonUpdater.NeedsUpdating(ribbonControl))
					new LegacyScriptsRibbonUpdater(ribbonControl, RibbonStatusBar).Configure();
			}
			foreach(BarItem item in ribbonControl.Items) {
				item.ItemClick -= OnItemClick;
				if(item is ISupportReportCommand && !XRDesignItemsLogicBase.IsGallerySubItemCommands(((ISupportReportCommand)item).Command))
					item.ItemClick += OnItemClick;
			}
			complexItemsLogic?.Dispose();
			complexItemsLogic = new DesignComplexItemsLogic(this, null);
			complexItemsLogic.Init();
			UpdateCategories();
		}
		void OnItemClick(object sender, ItemClickEventArgs e) {
			xrDesignPanel?.ExecCommand(((ISupportReportCommand)e.Item).Command);
		}
		void OnSelectionChanged(object sender, EventArgs e) {
			UpdateCategories();
		}
		void UpdateCategories() {
			if(ribbonControl == null)
				return;
			Type selectedType = selectionService?.PrimarySelection?.GetType();
			foreach(RibbonPageCategory category in ribbonControl.PageCategories) {
				XRRibbonPageCategory xrCategory = category as XRRibbonPageCategory;
				if(xrCategory != null)
					category.Visible = xrCategory.GetCategoryVisibility(selectedType);
			}
			ribbonControl.Invalidate();
		}
		protected override void Dispose(bool disposing) {
			if(disposing) {
				XRDesignPanel = null;
				complexItemsLogic?.Dispose();
				printRibbonController.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
