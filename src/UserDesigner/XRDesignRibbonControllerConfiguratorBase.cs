/*
 * Builds the designer's ribbon in two passes: CreateItems adds the command items to the ribbon's
 * bar manager, then CreatePageGroups adds pages, categories and groups holding links to those
 * items, found by their command. Captions come from keys made of RibbonPrefix and a name; the
 * text of a key is its name with the words split apart.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;

namespace DevExpress.XtraReports.UserDesigner {
	public abstract partial class XRDesignRibbonControllerConfiguratorBase {
		protected RibbonControl ribbonControl;
		protected RibbonStatusBar ribbonStatusBar;
		protected XRDesignRibbonControllerConfiguratorBase(RibbonControl ribbonControl, RibbonStatusBar ribbonStatusBar) {
			this.ribbonControl = ribbonControl;
			this.ribbonStatusBar = ribbonStatusBar;
		}
		/// <summary>
		/// Every caption key starts with this prefix; GetLocalizedString strips it again before
		/// making the text.
		/// </summary>
		protected internal virtual string RibbonPrefix { get { return "RibbonXRDesign_"; } }
		/// <summary>
		/// Items come first so the groups can find them by command. Localization comes last so its
		/// captions replace the kind names CreatePageGroup put on groups.
		/// </summary>
		public void Configure() {
			CreateItems();
			CreatePageGroups();
			LocalizeStrings(this, ribbonControl);
		}
		protected abstract void CreateItems();
		protected abstract void CreatePageGroups();
		protected string GetLocalizedString(string key) {
			// Example: RibbonXRDesign_FontBold_Caption loses its prefix and suffix to become
			// FontBold, and the loop gives Font Bold. A key without the prefix is used whole.
			string name = key.StartsWith(RibbonPrefix) ? key.Substring(RibbonPrefix.Length) : key;
			if(name.EndsWith("_Caption"))
				name = name.Substring(0, name.Length - "_Caption".Length);
			StringBuilder text = new StringBuilder();
			for(int i = 0; i < name.Length; i++) {
				char c = name[i];
				// An underscore inside the name becomes a space; Trim removes any at either end.
				if(c == '_') {
					text.Append(' ');
					continue;
				}
				// A space goes before a capital that follows a small letter, or before a capital
				// that starts a small-letter run after another capital. In PDFExport only E
				// matches, since D and F are followed by capitals, giving PDF Export.
				if(i > 0 && char.IsUpper(c) && (char.IsLower(name[i - 1]) || i + 1 < name.Length && char.IsLower(name[i + 1]) && char.IsUpper(name[i - 1])))
					text.Append(' ');
				text.Append(c);
			}
			return text.ToString().Trim();
		}
		/// <summary>
		/// Categories and pages that aren't XR types keep their text, but their groups are still
		/// localized; the ribbon's items are done last.
		/// </summary>
		protected internal static void LocalizeStrings(XRDesignRibbonControllerConfiguratorBase configurator, RibbonControl ribbonControl) {
			if(ribbonControl == null)
				return;
			foreach(RibbonPageCategory category in ribbonControl.PageCategories) {
				XRRibbonPageCategory xrCategory = category as XRRibbonPageCategory;
				if(xrCategory != null)
					category.Text = configurator.GetLocalizedString(configurator.RibbonPrefix + xrCategory.GetPageCategoryTextSuffix());
				foreach(RibbonPage page in category.Pages)
					configurator.LocalizePage(ribbonControl, page);
			}
			foreach(RibbonPage page in ribbonControl.Pages)
				configurator.LocalizePage(ribbonControl, page);
			foreach(BarItem item in ribbonControl.Items)
				configurator.LocalizeBarItem(item);
		}
		void LocalizePage(RibbonControl ribbonControl, RibbonPage page) {
			XRRibbonPage xrPage = page as XRRibbonPage;
			if(xrPage != null)
				page.Text = GetLocalizedString(RibbonPrefix + xrPage.GetPageTextSuffix());
			foreach(RibbonPageGroup group in page.Groups)
				LocalizeRibbonPageGroupStrings(ribbonControl, group);
		}
		/// <summary>
		/// The key comes from the group's Kind, so Kind Clipboard gives
		/// RibbonXRDesign_Clipboard_Caption and the caption Clipboard.
		/// </summary>
		protected void LocalizeRibbonPageGroupStrings(RibbonControl ribbonControl, RibbonPageGroup group) {
			XRDesignRibbonPageGroup xrGroup = group as XRDesignRibbonPageGroup;
			if(xrGroup != null)
				group.Text = GetLocalizedString(RibbonPrefix + xrGroup.Kind + "_Caption");
		}
		/// <summary>
		/// Re-localizes just the items of type T that the predicate accepts.
		/// </summary>
		protected void LocalizeBarItems<T>(RibbonControl ribbonControl, Predicate<T> predicate) where T : BarItem {
			foreach(T item in ribbonControl.Items.OfType<T>())
				if(predicate(item))
					LocalizeBarItem(item);
		}
		void LocalizeBarItem(BarItem item) {
			ISupportReportCommand commandItem = item as ISupportReportCommand;
			// Command items take their caption from the command's name, so AlignToGrid gives Align
			// To Grid; ScriptsCommandBarItem and other items keep theirs.
			if(commandItem != null && !(item is ScriptsCommandBarItem))
				item.Caption = GetLocalizedString(RibbonPrefix + commandItem.Command + "_Caption");
		}
		/// <summary>
		/// With no ribbon the item is not added anywhere, but it is still returned so callers can
		/// keep or cast it.
		/// </summary>
		protected BarItem AddBarItem(BarItem item, RibbonItemStyles ribbonStyle, int imageIndex, string hint) {
			if(ribbonControl != null)
				ribbonControl.Items.Add(item);
			return item;
		}
		protected void AddBarItems(IEnumerable<ReportCommand> commands) {
			foreach(ReportCommand command in commands)
				AddBarItem(new CommandBarItem(command), RibbonItemStyles.Default, -1, null);
		}
		protected BarItem FindBarItem(ReportCommand command) {
			// Returns the first item carrying the command, or null; each link helper passes that
			// null on and skips it.
			return ribbonControl.Items.FirstOrDefault(item => item is ISupportReportCommand && ((ISupportReportCommand)item).Command == command);
		}
		protected void AddLink(RibbonPageGroup group, ReportCommand command, bool beginGroup) {
			AddLink(group.ItemLinks, FindBarItem(command), beginGroup);
		}
		protected void AddLinks(RibbonPageGroup group, params ReportCommand[] commands) {
			foreach(ReportCommand command in commands)
				AddLink(group, command, false);
		}
		protected void AddLink(List<BarItem> links, BarItem item, bool beginGroup) {
			AddLink(links, item, beginGroup, false);
		}
		/// <summary>
		/// A null item, from a command with no item, adds no link.
		/// </summary>
		protected void AddLink(List<BarItem> links, BarItem item, bool beginGroup, bool showEditorCaption) {
			if(item != null)
				links.Add(item);
		}
		/// <summary>
		/// The button group is itself registered as a ribbon item and then linked into the group.
		/// Its inner links are found by command, and missing ones are left out.
		/// </summary>
		protected void AddButtonGroup(RibbonPageGroup group, IEnumerable<ReportCommand> commands) {
			XRDesignBarButtonGroup buttonGroup = new XRDesignBarButtonGroup();
			foreach(ReportCommand command in commands)
				AddLink(buttonGroup.ItemLinks, FindBarItem(command), false);
			AddBarItem(buttonGroup, RibbonItemStyles.Default, -1, null);
			group.ItemLinks.Add(buttonGroup);
		}
		protected XRDesignRibbonPageGroup CreatePageGroup(RibbonPage page, XRDesignRibbonPageGroupKind kind) {
			// Text is the kind's name until localization replaces it with the same name split into
			// words.
			XRDesignRibbonPageGroup group = new XRDesignRibbonPageGroup() { Kind = kind, Text = kind.ToString() };
			page.Groups.Add(group);
			return group;
		}
		/// <summary>
		/// Activator needs a public parameterless constructor on the type, and a type that isn't a
		/// RibbonPage fails at the cast.
		/// </summary>
		protected RibbonPage CreateRibbonPage(Type pageType) {
			return (RibbonPage)Activator.CreateInstance(pageType);
		}
		protected RibbonPageCategory CreateRibbonPageCategory(Type categoryType) {
			return (RibbonPageCategory)Activator.CreateInstance(categoryType);
		}
		/// <summary>
		/// Same order as the Layout page's button groups, which find these items by command.
		/// </summary>
		protected void CreateLayoutBarItems() {
			AddBarItems(new[] {
				ReportCommand.AlignToGrid, ReportCommand.AlignLeft, ReportCommand.AlignVerticalCenters, ReportCommand.AlignRight,
				ReportCommand.AlignTop, ReportCommand.AlignHorizontalCenters, ReportCommand.AlignBottom,
				ReportCommand.SizeToGrid, ReportCommand.SizeToControlWidth, ReportCommand.SizeToControlHeight, ReportCommand.SizeToControl,
				ReportCommand.HorizSpaceMakeEqual, ReportCommand.HorizSpaceIncrease, ReportCommand.HorizSpaceDecrease, ReportCommand.HorizSpaceConcatenate,
				ReportCommand.VertSpaceMakeEqual, ReportCommand.VertSpaceIncrease, ReportCommand.VertSpaceDecrease, ReportCommand.VertSpaceConcatenate,
				ReportCommand.CenterHorizontally, ReportCommand.CenterVertically, ReportCommand.BringToFront, ReportCommand.SendToBack
			});
		}
		/// <summary>
		/// The two colors get edit items, while font styles and text alignments are plain buttons.
		/// </summary>
		protected void CreateFormattingBarItems() {
			AddBarItem(new CommandBarEditItem(ReportCommand.BackColor), RibbonItemStyles.Default, -1, null);
			AddBarItem(new CommandBarEditItem(ReportCommand.ForeColor), RibbonItemStyles.Default, -1, null);
			AddBarItems(new[] {
				ReportCommand.FontBold, ReportCommand.FontItalic, ReportCommand.FontUnderline,
				ReportCommand.JustifyLeft, ReportCommand.JustifyCenter, ReportCommand.JustifyRight, ReportCommand.JustifyJustify
			});
		}
	}
}
