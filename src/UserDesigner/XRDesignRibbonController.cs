/*
 * Joins a ribbon to the designer: an empty ribbon is built by the configurator, a ribbon built
 * before the localization or bands groups existed is brought up to date, a command item's click
 * goes to the active design panel, and the contextual categories show while a control of their
 * kind is the primary selection.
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
				if(selectionService != null)
					selectionService.SelectionChanged -= OnSelectionChanged;
				xrDesignPanel = value;
				selectionService = xrDesignPanel?.GetService<ISelectionService>();
				if(selectionService != null)
					selectionService.SelectionChanged += OnSelectionChanged;
				UpdateCategories();
				DesignPanelChanged?.Invoke(this, EventArgs.Empty);
			}
		}
		void InitializeRibbon() {
			if(ribbonControl.Pages.Count == 0)
				new XRDesignRibbonControllerConfigurator(ribbonControl, RibbonStatusBar).Configure();
			else {
				if(XRDesignRibbonLocalizationPageUpdater.NeedsUpdating(ribbonControl))
					new XRDesignRibbonLocalizationPageUpdater(ribbonControl, RibbonStatusBar).Configure();
				if(XRDesignRibbonBandsPageUpdater.NeedsUpdating(ribbonControl))
					new XRDesignRibbonBandsPageUpdater(ribbonControl, RibbonStatusBar).Configure();
			}
			foreach(BarItem item in ribbonControl.Items) {
				item.ItemClick -= OnItemClick;
				if(item is ISupportReportCommand)
					item.ItemClick += OnItemClick;
			}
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
				printRibbonController.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
