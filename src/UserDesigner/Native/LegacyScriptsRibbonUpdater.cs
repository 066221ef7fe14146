/*
 * Builds a legacy design ribbon in two passes. CreateItems makes the bar items, then
 * CreatePageGroups puts links to them into groups on a new design page, and adds a toolbox page
 * inside a hidden category. The scriptItem field joins the two passes: CreateScriptItem must run
 * on the same instance before CreateScriptGroup links it. LegacyScriptsRibbonUpdater reuses only
 * those two scripts steps, to add the scripts button and group to an existing ribbon that has no
 * ShowScriptsTab item.
 */
using System.Linq;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;

namespace DevExpress.XtraReports.UserDesigner.Native {
    public class LegacyXRDesignRibbonControllerConfigurator : XRDesignRibbonControllerConfiguratorBase {
		/// <summary>
		/// The static entry point runs the localization through the shared default instance, so
		/// callers need no configurator bound to a ribbon.
		/// </summary>
		internal static void LocalizeStrings(RibbonControl ribbonControl) {
			LocalizeStrings(defaultInstance, ribbonControl);
		}
		/// <summary>
		/// Built with a null ribbon and null status bar, so it serves only for prefix and
		/// localization lookups, never for building items.
		/// </summary>
		static LegacyXRDesignRibbonControllerConfigurator defaultInstance = new LegacyXRDesignRibbonControllerConfigurator(null, null);
		
		RibbonPage designPage;
		
		ScriptsCommandBarItem scriptItem;

		public LegacyXRDesignRibbonControllerConfigurator(RibbonControl ribbonControl, RibbonStatusBar ribbonStatusBar) : base(ribbonControl, ribbonStatusBar) { }

		protected override void CreateItems() {
			CreateLayoutBarItems();
			CreateFormattingBarItems();
			CreateMainBarItems();
			CreateEditItems();
			CreateZoomItems();
			CreateFontItems();
			CreateWindowsItem();
			CreateScriptItem();
			CreateHtmlItems();
			AssignShortcuts();
			CreateApplicationMenu();
		}

		protected void CreateScriptItem() {
			scriptItem = new ScriptsCommandBarItem();
			// The key always comes from the default instance's prefix plus "Scripts_Caption",
			// whichever instance builds the item.
			scriptItem.Caption = GetLocalizedString(defaultInstance.RibbonPrefix + "Scripts_Caption");
			AddBarItem(scriptItem, RibbonItemStyles.Default, -1, null);
		}

		void CreateEditItems() {
			AddBarItems(new[] {
				ReportCommand.Cut, ReportCommand.Copy, ReportCommand.Paste, ReportCommand.Undo, ReportCommand.Redo
			});
		}

		void CreateHtmlItems() {
			AddBarItems(new[] {
				ReportCommand.HtmlBackward, ReportCommand.HtmlForward,
				ReportCommand.HtmlHome, ReportCommand.HtmlRefresh, ReportCommand.HtmlFind
			});
		}

		protected override void CreatePageGroups() {
			// The design page is added to the ribbon before its groups are built, and every group
			// method below adds to this field.
			designPage = CreateRibbonPage(typeof(XRDesignRibbonPage));
			ribbonControl.Pages.Add(designPage);
			CreateReportGroup(designPage);
			CreateEditGroup();
			CreateFontGroup();
			CreateAlignmentGroup();
			CreateSizeAndLayoutGroup();
			CreateZoomGroup(designPage);
			CreateViewGroup(designPage);
			CreateScriptGroup(designPage);

			var page = CreateRibbonPage(typeof(XRToolboxRibbonPage));
			var catetgory = CreateRibbonPageCategory(typeof(XRToolboxPageCategory));
			// The toolbox page lives in a category that starts hidden, so it does not show until
			// the category's Visible flag is set.
			catetgory.Visible = false;
			ribbonControl.PageCategories.Add(catetgory);
			catetgory.Pages.Add(page);
		}

		void CreateFontGroup() {
			var fontGroup =
			CreatePageGroup(designPage, XRDesignRibbonPageGroupKind.Font);
			AddLink(fontGroup.ItemLinks, fontNameEditItem, false, true);
			
			AddButtonGroup(fontGroup, new[] { ReportCommand.BackColor, ReportCommand.ForeColor });
			AddLink(fontGroup.ItemLinks, fontSizeEditItem, false, true);
			AddButtonGroup(fontGroup, new[] { 
				ReportCommand.FontBold, ReportCommand.FontItalic, ReportCommand.FontUnderline
			});
			AddButtonGroup(fontGroup, new[] {
				ReportCommand.JustifyLeft, ReportCommand.JustifyCenter,
				ReportCommand.JustifyRight, ReportCommand.JustifyJustify
			});
		}

		void CreateEditGroup() {
			var editGroup = CreatePageGroup(designPage, XRDesignRibbonPageGroupKind.Edit);
			AddLinks(editGroup, ReportCommand.Cut, ReportCommand.Copy, ReportCommand.Paste);
			AddLink(editGroup, ReportCommand.Undo, true);
			AddLink(editGroup, ReportCommand.Redo, false);
		}

		void CreateAlignmentGroup() {
			var alignmentGroup = CreatePageGroup(designPage, XRDesignRibbonPageGroupKind.Alignment);

			AddButtonGroup(alignmentGroup, new[] {
				ReportCommand.AlignToGrid, ReportCommand.AlignLeft,
				ReportCommand.AlignVerticalCenters, ReportCommand.AlignRight
			});

			AddButtonGroup(alignmentGroup, new[] {
				ReportCommand.AlignTop, ReportCommand.AlignHorizontalCenters,
				ReportCommand.AlignBottom
			});
		}

		void CreateSizeAndLayoutGroup() {
			var sizeAndLayoutGroup = CreatePageGroup(designPage, XRDesignRibbonPageGroupKind.SizeAndLayout);

			AddButtonGroup(sizeAndLayoutGroup, new[] {
				ReportCommand.SizeToGrid, ReportCommand.SizeToControlWidth,
				ReportCommand.SizeToControlHeight,  ReportCommand.SizeToControl
			});

			AddButtonGroup(sizeAndLayoutGroup, new[] {
				ReportCommand.HorizSpaceMakeEqual, ReportCommand.HorizSpaceIncrease,
				ReportCommand.HorizSpaceDecrease, ReportCommand.HorizSpaceConcatenate
			});
			
			AddButtonGroup(sizeAndLayoutGroup, new[] {
				ReportCommand.VertSpaceMakeEqual, ReportCommand.VertSpaceIncrease,
				ReportCommand.VertSpaceDecrease, ReportCommand.VertSpaceConcatenate
			});

			AddButtonGroup(sizeAndLayoutGroup, new[] {
				ReportCommand.CenterHorizontally, ReportCommand.CenterVertically,
				ReportCommand.BringToFront, ReportCommand.SendToBack
			});
		}

		protected void CreateScriptGroup(RibbonPage page)
		{
			var scriptsGroup = CreatePageGroup(page, XRDesignRibbonPageGroupKind.Scripts);
			AddLink(scriptsGroup.ItemLinks, scriptItem, false);
		}
    }

	public class LegacyScriptsRibbonUpdater : LegacyXRDesignRibbonControllerConfigurator {
		public static bool NeedsUpdating(RibbonControl ribbonControl) {
			if(ribbonControl == null || ribbonControl.Manager == null) return false;
			// Items that do not implement ISupportReportCommand become null and are ignored. The
			// result is true only when a ribbon with a manager has no item for ShowScriptsTab. A
			// null ribbon or manager gives false, so no update is tried.
			return !ribbonControl.Manager.Items.Cast<BarItem>().Select(item => item as ISupportReportCommand).Any(x => x != null && x.Command == ReportCommand.ShowScriptsTab);
		}
		public LegacyScriptsRibbonUpdater(RibbonControl ribbonControl, RibbonStatusBar statusBar) : base(ribbonControl, statusBar) { }
		/// <summary>
		/// Only the scripts item is created, so items already saved in the older ribbon are not
		/// duplicated.
		/// </summary>
		protected override void CreateItems() {
			CreateScriptItem();
		}
		protected override void CreatePageGroups() {
			foreach(RibbonPage page in ribbonControl.Pages) {
				// Only the first design page gets the group. The return stops the loop after one.
				// If no design page exists, the item is created but never linked.
				if(page is XRDesignRibbonPage) {
					CreateScriptGroup(page);
					return;
				}
			}
		}
	}
}
