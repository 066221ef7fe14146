/*
 * Raster counterpart of the vector locator. Each getter builds a resource name from a folder
 * prefix, a caller name or enum member name, and .png, then loads it from the resources found
 * relative to LocalResFinder as a System.Drawing.Image.
 */
using System.ComponentModel.Design;
using System.Drawing;
using Utils = DevExpress.Utils;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using DevExpress.XtraReports.Native;
using System.Drawing.Design;
using System.Windows.Forms;

namespace DevExpress.XtraReports.Design {
	public static class ImageLocator {
		/// <summary>
		/// Every prefix ends with a dot, so a call such as GetTabPageImage with Save resolves to
		/// Images.TabPages.Save.png.
		/// </summary>
		static string ImageSuffix = ".png";
		static string DockPanelImagesResourcePath = "Images.DockPanels.";
		public static Image GetDockPanelImage(DesignDockPanelType panelType) {
			// DesignDockPanelType member names double as file names, so a member and its PNG must
			// be renamed together.
			return Utils.ResourceImageHelperCore.CreateImageFromResources(DockPanelImagesResourcePath + panelType.ToString() + ImageSuffix, typeof(LocalResFinder));
		}
		static string GroupAndSortImagesResourcePath = "Images.GroupAndSort.";
		public static Image GetGroupAndSortButtonImage(string buttonName) {
			return Utils.ResourceImageHelperCore.CreateImageFromResources(GroupAndSortImagesResourcePath + buttonName + ImageSuffix, typeof(LocalResFinder));
		}
		static string StyleRuleSheetEditorImagesResourcePath = "Images.StyleRuleSheetEditor.";
		public static Image GetStyleRuleSheetEditorImage(string buttonName) {
			return Utils.ResourceImageHelperCore.CreateImageFromResources(StyleRuleSheetEditorImagesResourcePath + buttonName + ImageSuffix, typeof(LocalResFinder));
		}
		static string TabPagesImagesResourcePath = "Images.TabPages.";
		public static Image GetTabPageImage(string command) {
			return Utils.ResourceImageHelperCore.CreateImageFromResources(TabPagesImagesResourcePath + command + ImageSuffix, typeof(LocalResFinder));
		}
		static string ContextMenusImagesResourcePath = "Images.ContextMenus.";
		public static Image GetContextMenuImage(string menuCommand) {
			return Utils.ResourceImageHelperCore.CreateImageFromResources(ContextMenusImagesResourcePath + menuCommand + ImageSuffix, typeof(LocalResFinder));
		}		
	}
}
