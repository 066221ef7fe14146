/*
 * Upgrades ribbons saved before localization or band expand and collapse commands existed. For
 * each updater, NeedsUpdating scans the bar manager for its commands, and CreateItems creates only
 * those new items. CreatePageGroups then adds the matching group to the first view page, moves it
 * into place, and localizes the group and just the new items.
 */
using System;
using System.Linq;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;

namespace DevExpress.XtraReports.UserDesigner.Native {
	public class XRDesignRibbonLocalizationPageUpdater : XRDesignRibbonControllerConfigurator {
		/// <summary>
		/// If either command is already present, the ribbon counts as updated.
		/// </summary>
		static ReportCommand[] newReportCommands = new[] { ReportCommand.Language, ReportCommand.ShowLocalizableProperties };
		
		public static bool NeedsUpdating(RibbonControl ribbonControl) {
			if(ribbonControl == null || ribbonControl.Manager == null) {
				return false;
			}
			return !ribbonControl.Manager.Items.Cast<BarItem>()
				.Select(item => item as ISupportReportCommand)
				.Any(x => x != null && newReportCommands.Contains(x.Command));
		}

		public XRDesignRibbonLocalizationPageUpdater(RibbonControl ribbonControl, RibbonStatusBar statusBar) : base(ribbonControl, statusBar) { }

		protected override void CreateItems() {
			CreateLocalizationItems();
		}

		protected override void CreatePageGroups() {
			foreach(RibbonPage page in ribbonControl.Pages) {
				if(page is XRViewRibbonPage) {
					CreateLocalizationGroup(page);
					// The group just added is found again by kind, because the creating call does
					// not hand it back here.
					XRDesignRibbonPageGroup group = page.Groups.OfType<XRDesignRibbonPageGroup>().FirstOrDefault(x => x.Kind == XRDesignRibbonPageGroupKind.Localization);
					XRDesignRibbonPageGroup zoomGroup = page.Groups.OfType<XRDesignRibbonPageGroup>().FirstOrDefault(x => x.Kind == XRDesignRibbonPageGroupKind.Zoom);
					// If no localization group was produced, nothing is moved or localized.
					if(group == null)
						break;
					if(zoomGroup != null) {
						// The group is removed before IndexOf, so the index ignores it. For
						// example, [A, Zoom, Loc] becomes [A, Zoom], Zoom sits at 1, and the
						// result is [A, Loc, Zoom].
						page.Groups.Remove(group);
						page.Groups.Insert(page.Groups.IndexOf(zoomGroup), group);
					}
					
					LocalizeRibbonPageGroupStrings(ribbonControl, group);
					// The filter limits localization to the two new commands and leaves the other
					// items' text as saved.
					LocalizeBarItems<BarItem>(ribbonControl, item => item is ISupportReportCommand && newReportCommands.Contains(((ISupportReportCommand)item).Command));
					break;
				}
			}
		}
	}

	public class XRDesignRibbonBandsPageUpdater : XRDesignRibbonControllerConfigurator {
		static readonly ReportCommand[] commands = new[] { ReportCommand.BandExpandAll, ReportCommand.BandCollapseAll };
		
		public static bool NeedsUpdating(RibbonControl ribbonControl) {
			if(ribbonControl == null || ribbonControl.Manager == null) {
				return false;
			}
			return !ribbonControl.Manager.Items.Cast<BarItem>()
				.Select(item => item as ISupportReportCommand)
				.Any(x => x != null && commands.Contains(x.Command));
		}

		public XRDesignRibbonBandsPageUpdater(RibbonControl ribbonControl, RibbonStatusBar statusBar) : base(ribbonControl, statusBar) { }

		protected override void CreateItems() {
			CreateBandsItems();
		}

		protected override void CreatePageGroups() {
			// Only the first view page is updated. A ribbon without one is left unchanged.
			var page = ribbonControl.Pages.OfType<XRViewRibbonPage>().FirstOrDefault();
			if(page == null)
				return;
			CreateBandsGroup(page);
			XRDesignRibbonPageGroup group = page.Groups.OfType<XRDesignRibbonPageGroup>().FirstOrDefault(x => x.Kind == XRDesignRibbonPageGroupKind.Bands);
			XRDesignRibbonPageGroup showGroup = page.Groups.OfType<XRDesignRibbonPageGroup>().FirstOrDefault(x => x.Kind == XRDesignRibbonPageGroupKind.Show);
			if(group != null) {
				if(showGroup != null) {
					page.Groups.Remove(group);
					// The bands group goes right after the Show group. For example, [Show, B,
					// Bands] becomes [Show, B], and inserting at 0 + 1 gives [Show, Bands, B].
					page.Groups.Insert(page.Groups.IndexOf(showGroup) + 1, group);
				}
				// Localization runs even when no Show group exists and the group keeps its added
				// position.
				LocalizeRibbonPageGroupStrings(ribbonControl, group);
				LocalizeBarItems<BarItem>(ribbonControl, delegate(BarItem item) {
					var command = item as ISupportReportCommand;
					return command != null && commands.Contains(command.Command);
				});
			}
		}	
	}
}
