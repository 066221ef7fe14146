/*
 * Builds the designer's ribbon: the Home, Layout, Page, View and Scripts pages with their groups of
 * command items, and a category of contextual pages for each kind of report control, shown while
 * such a control is selected.
 */
using System;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;

namespace DevExpress.XtraReports.UserDesigner {
	public class XRDesignRibbonControllerConfigurator : XRDesignRibbonControllerConfiguratorBase {
		static readonly ReportCommand[] localizationCommands = new[] { ReportCommand.Language, ReportCommand.ShowLocalizableProperties };
		static readonly ReportCommand[] bandsCommands = new[] { ReportCommand.BandExpandAll, ReportCommand.BandCollapseAll };
		static readonly ReportCommand[] fontCommands = new[] { ReportCommand.FontBold, ReportCommand.FontItalic, ReportCommand.FontUnderline };
		static readonly ReportCommand[] colorCommands = new[] { ReportCommand.BackColor, ReportCommand.ForeColor };
		static readonly ReportCommand[] justifyCommands = new[] { ReportCommand.JustifyLeft, ReportCommand.JustifyCenter, ReportCommand.JustifyRight, ReportCommand.JustifyJustify };
		static readonly ReportCommand[] characterCombCommands = new[] {
			ReportCommand.CharacterCombCellWidth, ReportCommand.CharacterCombCellHeight,
			ReportCommand.CharacterCombCellHorizontalSpacing, ReportCommand.CharacterCombCellVerticalSpacing
		};
		static readonly ReportCommand[] chartCommands = new[] {
			ReportCommand.ChartAddSeriesViewBar, ReportCommand.ChartAddSeriesViewLine, ReportCommand.ChartAddSeriesViewArea,
			ReportCommand.ChartAddSeriesViewPieAndDoughnut, ReportCommand.ChartAddSeriesViewRadarAndPolar,
			ReportCommand.ChartAddSeriesViewRange, ReportCommand.ChartAddSeriesViewOther
		};
		public XRDesignRibbonControllerConfigurator(RibbonControl ribbonControl, RibbonStatusBar ribbonStatusBar) : base(ribbonControl, ribbonStatusBar) { }
		protected override void CreateItems() {
			AddBarItems(new[] { ReportCommand.Cut, ReportCommand.Copy, ReportCommand.Paste, ReportCommand.Undo, ReportCommand.Redo });
			CreateFormattingBarItems();
			CreateLayoutBarItems();
			AddBarItems(new[] { ReportCommand.PageSetup });
			AddBarItem(new ScriptsCommandBarItem(), RibbonItemStyles.Default, -1, null);
			CreateLocalizationItems();
			CreateBandsItems();
			AddBarItems(characterCombCommands);
			AddBarItems(chartCommands);
			AddBarItems(new[] { ReportCommand.PivotGridAddField });
		}
		protected void CreateLocalizationItems() {
			AddBarItems(localizationCommands);
		}
		protected void CreateBandsItems() {
			AddBarItems(bandsCommands);
		}
		protected override void CreatePageGroups() {
			RibbonPage homePage = AddPage(typeof(XRHomeRibbonPage));
			AddLinks(CreatePageGroup(homePage, XRDesignRibbonPageGroupKind.Clipboard), ReportCommand.Cut, ReportCommand.Copy, ReportCommand.Paste);
			AddLinks(CreatePageGroup(homePage, XRDesignRibbonPageGroupKind.Edit), ReportCommand.Undo, ReportCommand.Redo);
			CreateFontGroup(homePage);
			AddButtonGroup(CreatePageGroup(homePage, XRDesignRibbonPageGroupKind.TextAlignment), justifyCommands);

			RibbonPage layoutPage = AddPage(typeof(XRLayoutRibbonPage));
			RibbonPageGroup alignmentGroup = CreatePageGroup(layoutPage, XRDesignRibbonPageGroupKind.Alignment);
			AddButtonGroup(alignmentGroup, new[] { ReportCommand.AlignToGrid, ReportCommand.AlignLeft, ReportCommand.AlignVerticalCenters, ReportCommand.AlignRight });
			AddButtonGroup(alignmentGroup, new[] { ReportCommand.AlignTop, ReportCommand.AlignHorizontalCenters, ReportCommand.AlignBottom });
			RibbonPageGroup sizeGroup = CreatePageGroup(layoutPage, XRDesignRibbonPageGroupKind.SizeAndLayout);
			AddButtonGroup(sizeGroup, new[] { ReportCommand.SizeToGrid, ReportCommand.SizeToControlWidth, ReportCommand.SizeToControlHeight, ReportCommand.SizeToControl });
			AddButtonGroup(sizeGroup, new[] { ReportCommand.HorizSpaceMakeEqual, ReportCommand.HorizSpaceIncrease, ReportCommand.HorizSpaceDecrease, ReportCommand.HorizSpaceConcatenate });
			AddButtonGroup(sizeGroup, new[] { ReportCommand.VertSpaceMakeEqual, ReportCommand.VertSpaceIncrease, ReportCommand.VertSpaceDecrease, ReportCommand.VertSpaceConcatenate });
			AddButtonGroup(CreatePageGroup(layoutPage, XRDesignRibbonPageGroupKind.Arranging), new[] { ReportCommand.CenterHorizontally, ReportCommand.CenterVertically, ReportCommand.BringToFront, ReportCommand.SendToBack });

			RibbonPage pagePage = AddPage(typeof(XRPageRibbonPage));
			AddLinks(CreatePageGroup(pagePage, XRDesignRibbonPageGroupKind.PageSetup), ReportCommand.PageSetup);

			RibbonPage viewPage = AddPage(typeof(XRViewRibbonPage));
			CreateLocalizationGroup(viewPage);
			CreateBandsGroup(viewPage);

			RibbonPage scriptsPage = AddPage(typeof(XRScriptsRibbonPage));
			AddLinks(CreatePageGroup(scriptsPage, XRDesignRibbonPageGroupKind.Scripts), ReportCommand.ShowScriptsTab);

			RibbonPage labelPage = AddContextPage(typeof(XRLabelRibbonPageCategory), typeof(XRLabelTextContextRibbonPage));
			CreateFontGroup(labelPage);
			AddButtonGroup(CreatePageGroup(labelPage, XRDesignRibbonPageGroupKind.TextAlignment), justifyCommands);
			AddLinks(CreatePageGroup(AddContextPage(typeof(XRCharacterCombRibbonPageCategory), typeof(XRCharacterCombDesignContextRibbonPage)), XRDesignRibbonPageGroupKind.CellSize), characterCombCommands);
			AddLinks(CreatePageGroup(AddContextPage(typeof(XRChartRibbonPageCategory), typeof(XRChartDesignContextRibbonPage)), XRDesignRibbonPageGroupKind.Series), chartCommands);
			AddLinks(CreatePageGroup(AddContextPage(typeof(XRPivotGridRibbonPageCategory), typeof(XRPivotGridDesignContextRibbonPage)), XRDesignRibbonPageGroupKind.PivotFields), ReportCommand.PivotGridAddField);
		}
		protected void CreateLocalizationGroup(RibbonPage page) {
			AddLinks(CreatePageGroup(page, XRDesignRibbonPageGroupKind.Localization), localizationCommands);
		}
		protected void CreateBandsGroup(RibbonPage page) {
			AddLinks(CreatePageGroup(page, XRDesignRibbonPageGroupKind.Bands), bandsCommands);
		}
		void CreateFontGroup(RibbonPage page) {
			RibbonPageGroup fontGroup = CreatePageGroup(page, XRDesignRibbonPageGroupKind.Font);
			AddButtonGroup(fontGroup, colorCommands);
			AddButtonGroup(fontGroup, fontCommands);
		}
		RibbonPage AddPage(Type pageType) {
			RibbonPage page = CreateRibbonPage(pageType);
			ribbonControl.Pages.Add(page);
			return page;
		}
		RibbonPage AddContextPage(Type categoryType, Type pageType) {
			RibbonPageCategory category = CreateRibbonPageCategory(categoryType);
			category.Visible = false;
			ribbonControl.PageCategories.Add(category);
			RibbonPage page = CreateRibbonPage(pageType);
			category.Pages.Add(page);
			return page;
		}
	}
}
