/*
 * Builds the designer's ribbon: the Home, Layout, Page, View and Scripts pages with their groups of
 * command items, and a category of contextual pages for each kind of report control, shown while
 * such a control is selected. Commands that take a value get a gallery, an editor or a button
 * dropping down a gallery, which the item logics fill.
 */
using System;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraReports.UserDesigner {
	/// <summary>
	/// CreateItems adds one item per command, and CreatePageGroups links to those items by command.
	/// A command linked here must therefore have had its item created in CreateItems; a link
	/// without one is dropped by AddLink without a word.
	/// </summary>
	public class XRDesignRibbonControllerConfigurator : XRDesignRibbonControllerConfiguratorBase {
		/// <summary>
		/// Command lists shared by the item and group builders, so the items created and the links
		/// made to them name the same commands.
		/// </summary>
		static readonly ReportCommand[] localizationCommands = new[] { ReportCommand.Language, ReportCommand.ShowLocalizableProperties };
		static readonly ReportCommand[] pageCommands = new[] { ReportCommand.PageSetup, ReportCommand.PageSize, ReportCommand.PageMargins, ReportCommand.PageOrientation };
		/// <summary>
		/// Each of these gets a CommandGalleryBarItem. StyleName is linked on Home, and the rest on
		/// contextual pages.
		/// </summary>
		static readonly ReportCommand[] galleryCommands = new[] {
			ReportCommand.StyleName, ReportCommand.BarCodeSymbology, ReportCommand.ShapeType, ReportCommand.SparklineView,
			ReportCommand.GaugeViewTypeStyle, ReportCommand.ChartAppearanceName
		};
		static readonly ReportCommand[] bandsCommands = new[] { ReportCommand.BandExpandAll, ReportCommand.BandCollapseAll };
		static readonly ReportCommand[] fontCommands = new[] { ReportCommand.FontBold, ReportCommand.FontItalic, ReportCommand.FontUnderline };
		static readonly ReportCommand[] colorCommands = new[] { ReportCommand.BackColor, ReportCommand.ForeColor };
		/// <summary>
		/// Linked twice, by Home and by the label page; each AddButtonGroup makes its own button
		/// group over the same four items.
		/// </summary>
		static readonly ReportCommand[] justifyCommands = new[] { ReportCommand.JustifyLeft, ReportCommand.JustifyCenter, ReportCommand.JustifyRight, ReportCommand.JustifyJustify };
		/// <summary>
		/// Created as edit items, not buttons, and linked on the character comb page.
		/// </summary>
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
		/// <summary>
		/// Order matters in two places. CreateFontItems must run before CreatePageGroups reads its
		/// fields, and CreateApplicationMenu must follow CreateMainBarItems, since it looks up the
		/// new, open and save items.
		/// </summary>
		protected override void CreateItems() {
			AddBarItems(new[] { ReportCommand.Cut, ReportCommand.Copy, ReportCommand.Paste, ReportCommand.Undo, ReportCommand.Redo });
			CreateFormattingBarItems();
			CreateLayoutBarItems();
			// Plain buttons, including BorderWidth and ChartPaletteName, while BorderDashStyle
			// next gets an edit item.
			AddBarItems(new[] { ReportCommand.PageSetup, ReportCommand.PageSize, ReportCommand.PageMargins, ReportCommand.PageOrientation, ReportCommand.BorderWidth, ReportCommand.ChartPaletteName });
			AddEditItems(new[] { ReportCommand.BorderDashStyle });
			foreach(ReportCommand command in galleryCommands)
				AddBarItem(new CommandGalleryBarItem(command), RibbonItemStyles.Default, -1, null);
			// LocalizeBarItem leaves this item's caption as it is.
			AddBarItem(new ScriptsCommandBarItem(), RibbonItemStyles.Default, -1, null);
			CreateLocalizationItems();
			CreateBandsItems();
			AddEditItems(characterCombCommands);
			AddBarItems(chartCommands);
			AddBarItems(new[] { ReportCommand.PivotGridAddField });
			CreateMainBarItems();
			CreateZoomItems();
			CreateFontItems();
			CreateApplicationMenu();
		}
		protected void CreateLocalizationItems() {
			// Language gets a lookup editor, while ShowLocalizableProperties stays a plain button;
			// CreateLocalizationGroup links both on the View page.
			AddBarItem(new CommandBarEditItem(ReportCommand.Language) { Edit = new RepositoryItemLookUpEdit() }, RibbonItemStyles.Default, -1, null);
			AddBarItems(new[] { ReportCommand.ShowLocalizableProperties });
		}
		/// <summary>
		/// Each editor item is made without an Edit assigned here, unlike Language above.
		/// </summary>
		void AddEditItems(ReportCommand[] commands) {
			foreach(ReportCommand command in commands)
				AddBarItem(new CommandBarEditItem(command), RibbonItemStyles.Default, -1, null);
		}
		protected void CreateBandsItems() {
			AddBarItems(bandsCommands);
		}
		/// <summary>
		/// Main pages are added in the order Home, Layout, Page, View, Scripts. Then comes one
		/// hidden category per kind of control, each with a single page. Group captions start as
		/// their kind's name until Configure localizes them.
		/// </summary>
		protected override void CreatePageGroups() {
			RibbonPage homePage = AddPage(typeof(XRHomeRibbonPage));
			CreateReportGroup(homePage);
			AddLinks(CreatePageGroup(homePage, XRDesignRibbonPageGroupKind.Clipboard), ReportCommand.Cut, ReportCommand.Copy, ReportCommand.Paste);
			AddLinks(CreatePageGroup(homePage, XRDesignRibbonPageGroupKind.Edit), ReportCommand.Undo, ReportCommand.Redo);
			CreateFontGroup(homePage);
			AddButtonGroup(CreatePageGroup(homePage, XRDesignRibbonPageGroupKind.TextAlignment), justifyCommands);
			AddLinks(CreatePageGroup(homePage, XRDesignRibbonPageGroupKind.Borders), ReportCommand.BorderWidth, ReportCommand.BorderDashStyle);
			AddLinks(CreatePageGroup(homePage, XRDesignRibbonPageGroupKind.Styles), ReportCommand.StyleName);
			CreateZoomGroup(homePage);

			RibbonPage layoutPage = AddPage(typeof(XRLayoutRibbonPage));
			// Layout commands come from CreateLayoutBarItems; the Alignment and Size groups each
			// hold several button groups in the order of that list.
			RibbonPageGroup alignmentGroup = CreatePageGroup(layoutPage, XRDesignRibbonPageGroupKind.Alignment);
			AddButtonGroup(alignmentGroup, new[] { ReportCommand.AlignToGrid, ReportCommand.AlignLeft, ReportCommand.AlignVerticalCenters, ReportCommand.AlignRight });
			AddButtonGroup(alignmentGroup, new[] { ReportCommand.AlignTop, ReportCommand.AlignHorizontalCenters, ReportCommand.AlignBottom });
			RibbonPageGroup sizeGroup = CreatePageGroup(layoutPage, XRDesignRibbonPageGroupKind.SizeAndLayout);
			AddButtonGroup(sizeGroup, new[] { ReportCommand.SizeToGrid, ReportCommand.SizeToControlWidth, ReportCommand.SizeToControlHeight, ReportCommand.SizeToControl });
			AddButtonGroup(sizeGroup, new[] { ReportCommand.HorizSpaceMakeEqual, ReportCommand.HorizSpaceIncrease, ReportCommand.HorizSpaceDecrease, ReportCommand.HorizSpaceConcatenate });
			AddButtonGroup(sizeGroup, new[] { ReportCommand.VertSpaceMakeEqual, ReportCommand.VertSpaceIncrease, ReportCommand.VertSpaceDecrease, ReportCommand.VertSpaceConcatenate });
			AddButtonGroup(CreatePageGroup(layoutPage, XRDesignRibbonPageGroupKind.Arranging), new[] { ReportCommand.CenterHorizontally, ReportCommand.CenterVertically, ReportCommand.BringToFront, ReportCommand.SendToBack });

			RibbonPage pagePage = AddPage(typeof(XRPageRibbonPage));
			AddLinks(CreatePageGroup(pagePage, XRDesignRibbonPageGroupKind.PageSetup), pageCommands);

			RibbonPage viewPage = AddPage(typeof(XRViewRibbonPage));
			CreateLocalizationGroup(viewPage);
			CreateBandsGroup(viewPage);

			RibbonPage scriptsPage = AddPage(typeof(XRScriptsRibbonPage));
			// Found by its command like every link; with no item carrying ShowScriptsTab, the
			// group stays empty.
			AddLinks(CreatePageGroup(scriptsPage, XRDesignRibbonPageGroupKind.Scripts), ReportCommand.ShowScriptsTab);

			// The label page repeats Home's Font and TextAlignment groups, linked to the same
			// items.
			RibbonPage labelPage = AddContextPage(typeof(XRLabelRibbonPageCategory), typeof(XRLabelTextContextRibbonPage));
			CreateFontGroup(labelPage);
			AddButtonGroup(CreatePageGroup(labelPage, XRDesignRibbonPageGroupKind.TextAlignment), justifyCommands);
			AddLinks(CreatePageGroup(AddContextPage(typeof(XRCharacterCombRibbonPageCategory), typeof(XRCharacterCombDesignContextRibbonPage)), XRDesignRibbonPageGroupKind.CellSize), characterCombCommands);
			RibbonPage chartPage = AddContextPage(typeof(XRChartRibbonPageCategory), typeof(XRChartDesignContextRibbonPage));
			AddLinks(CreatePageGroup(chartPage, XRDesignRibbonPageGroupKind.Series), chartCommands);
			// ChartPaletteName's button, made in CreateItems with the page commands, is linked
			// only here.
			AddLinks(CreatePageGroup(chartPage, XRDesignRibbonPageGroupKind.Appearance), ReportCommand.ChartAppearanceName, ReportCommand.ChartPaletteName);
			// Each remaining category holds one page with one group of the matching gallery or
			// button.
			AddLinks(CreatePageGroup(AddContextPage(typeof(XRBarCodeRibbonPageCategory), typeof(XRBarcodeDesignContextRibbonPage)), XRDesignRibbonPageGroupKind.Symbology), ReportCommand.BarCodeSymbology);
			AddLinks(CreatePageGroup(AddContextPage(typeof(XRShapeRibbonPageCategory), typeof(XRShapeDesignContextRibbonPage)), XRDesignRibbonPageGroupKind.Appearance), ReportCommand.ShapeType);
			AddLinks(CreatePageGroup(AddContextPage(typeof(XRSparklineRibbonPageCategory), typeof(XRSparklineDesignContextRibbonPage)), XRDesignRibbonPageGroupKind.Sparkline), ReportCommand.SparklineView);
			AddLinks(CreatePageGroup(AddContextPage(typeof(XRGaugeRibbonPageCategory), typeof(XRGaugeDesignContextRibbonPage)), XRDesignRibbonPageGroupKind.Appearance), ReportCommand.GaugeViewTypeStyle);
			AddLinks(CreatePageGroup(AddContextPage(typeof(XRPivotGridRibbonPageCategory), typeof(XRPivotGridDesignContextRibbonPage)), XRDesignRibbonPageGroupKind.PivotFields), ReportCommand.PivotGridAddField);
		}
		/// <summary>
		/// Links Language and ShowLocalizableProperties, whose items CreateLocalizationItems made.
		/// </summary>
		protected void CreateLocalizationGroup(RibbonPage page) {
			AddLinks(CreatePageGroup(page, XRDesignRibbonPageGroupKind.Localization), localizationCommands);
		}
		/// <summary>
		/// Links the expand and collapse items made by CreateBandsItems.
		/// </summary>
		protected void CreateBandsGroup(RibbonPage page) {
			AddLinks(CreatePageGroup(page, XRDesignRibbonPageGroupKind.Bands), bandsCommands);
		}
		/// <summary>
		/// Reads the font name and size items that CreateFontItems stored; if it has not run, those
		/// fields are null and AddLink skips them. Colors and font styles follow as two button
		/// groups.
		/// </summary>
		void CreateFontGroup(RibbonPage page) {
			RibbonPageGroup fontGroup = CreatePageGroup(page, XRDesignRibbonPageGroupKind.Font);
			AddLink(fontGroup.ItemLinks, fontNameEditItem, false, true);
			AddLink(fontGroup.ItemLinks, fontSizeEditItem, false, true);
			AddButtonGroup(fontGroup, colorCommands);
			AddButtonGroup(fontGroup, fontCommands);
		}
		/// <summary>
		/// The page type needs a public parameterless constructor, since Activator builds it. The
		/// page is appended after those already added.
		/// </summary>
		RibbonPage AddPage(Type pageType) {
			RibbonPage page = CreateRibbonPage(pageType);
			ribbonControl.Pages.Add(page);
			return page;
		}
		/// <summary>
		/// The category starts hidden and is added to the ribbon before its page. The controller's
		/// UpdateCategories shows it when the primary selection is of its kind.
		/// </summary>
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
