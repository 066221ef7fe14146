/*
 * Items and groups of the single design page of older ribbons: the report, zoom, font and tool
 * window items, the report, zoom and view groups linking them, the keyboard shortcuts of the
 * common commands and the application menu with the report commands.
 */
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;

namespace DevExpress.XtraReports.UserDesigner {
	public abstract partial class XRDesignRibbonControllerConfiguratorBase {
		/// <summary>
		/// Used for the items, the Report group and the application menu, so all three name the
		/// same commands.
		/// </summary>
		static readonly ReportCommand[] reportCommands = new[] { ReportCommand.NewReport, ReportCommand.OpenFile, ReportCommand.SaveFile };
		static readonly ReportCommand[] zoomCommands = new[] { ReportCommand.ZoomOut, ReportCommand.ZoomIn };
		/// <summary>
		/// Set by CreateFontItems and read by the font groups; null until it runs.
		/// </summary>
		protected CommandBarEditItem fontNameEditItem;
		protected CommandBarEditItem fontSizeEditItem;
		protected void CreateMainBarItems() {
			AddBarItems(reportCommands);
		}
		protected void CreateZoomItems() {
			AddBarItems(zoomCommands);
		}
		protected void CreateFontItems() {
			// AddBarItem returns the item it was given, so the cast back to CommandBarEditItem
			// holds.
			fontNameEditItem = (CommandBarEditItem)AddBarItem(new CommandBarEditItem(ReportCommand.FontName), RibbonItemStyles.Default, -1, null);
			fontSizeEditItem = (CommandBarEditItem)AddBarItem(new CommandBarEditItem(ReportCommand.FontSize), RibbonItemStyles.Default, -1, null);
		}
		protected void CreateWindowsItem() {
			AddBarItems(new[] { ReportCommand.Windows });
		}
		protected void CreateReportGroup(RibbonPage page) {
			AddLinks(CreatePageGroup(page, XRDesignRibbonPageGroupKind.Report), reportCommands);
		}
		protected void CreateZoomGroup(RibbonPage page) {
			AddLinks(CreatePageGroup(page, XRDesignRibbonPageGroupKind.Zoom), zoomCommands);
		}
		/// <summary>
		/// Links the item that CreateWindowsItem makes.
		/// </summary>
		protected void CreateViewGroup(RibbonPage page) {
			AddLinks(CreatePageGroup(page, XRDesignRibbonPageGroupKind.View), ReportCommand.Windows);
		}
		/// <summary>
		/// Each shortcut is set only on an existing item for its command; a command without one is
		/// skipped.
		/// </summary>
		protected void AssignShortcuts() {
			AssignShortcut(ReportCommand.NewReport, Keys.Control | Keys.N);
			AssignShortcut(ReportCommand.OpenFile, Keys.Control | Keys.O);
			AssignShortcut(ReportCommand.SaveFile, Keys.Control | Keys.S);
			AssignShortcut(ReportCommand.Cut, Keys.Control | Keys.X);
			AssignShortcut(ReportCommand.Copy, Keys.Control | Keys.C);
			AssignShortcut(ReportCommand.Paste, Keys.Control | Keys.V);
			AssignShortcut(ReportCommand.Undo, Keys.Control | Keys.Z);
			AssignShortcut(ReportCommand.Redo, Keys.Control | Keys.Y);
		}
		void AssignShortcut(ReportCommand command, Keys keys) {
			BarItem item = FindBarItem(command);
			if(item != null)
				item.ItemShortcut = new BarShortcut(keys);
		}
		/// <summary>
		/// Must run after CreateMainBarItems. FindBarItem returns null for a report command with no
		/// item yet, and AddLink then leaves it out of the menu. The menu becomes the application
		/// button's drop-down.
		/// </summary>
		protected void CreateApplicationMenu() {
			ApplicationMenu menu = new ApplicationMenu() { Ribbon = ribbonControl };
			foreach(ReportCommand command in reportCommands)
				AddLink(menu.ItemLinks, FindBarItem(command), false);
			ribbonControl.ApplicationButtonDropDownControl = menu;
		}
	}
}
