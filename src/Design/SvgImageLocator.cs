/*
 * Loads vector icons for designer parts from embedded resources found relative to LocalResFinder.
 * Each getter joins a per-area folder prefix, a caller-supplied name or enum member name, and the
 * .svg suffix into a dotted resource name, then hands it to ResourceImageHelperCore. The name must
 * therefore match an embedded file exactly, with no added separators.
 */
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.UserDesigner;

namespace DevExpress.XtraReports.Design {
	public static class SvgImageLocator {
		/// <summary>
		/// Appended to every resource name built here; each prefix below already ends with a dot,
		/// so names join without an extra separator.
		/// </summary>
		static string SvgImageSuffix = ".svg";
		static string DockPanelSvgImagesResourcePath = "SvgImages.DockPanels.";
		public static SvgImage GetBarDockPanelsListImage() {
			// Fixed name with no caller input: SvgImages.Designer.Windows.svg.
			return ResourceImageHelperCore.CreateSvgImageFromResources("SvgImages.Designer.Windows" + SvgImageSuffix, typeof(LocalResFinder));
		}
		public static SvgImage GetDockPanelImage(DesignDockPanelType panelType) {
			// The enum member name becomes the file name, so renaming a DesignDockPanelType member
			// requires renaming its image resource too.
			return ResourceImageHelperCore.CreateSvgImageFromResources(DockPanelSvgImagesResourcePath + panelType.ToString() + SvgImageSuffix, typeof(LocalResFinder));
		}
		static string GroupAndSortSvgImagesResourcePath = "SvgImages.GroupAndSort.";
		public static SvgImage GetGroupAndSortButtonImage(string buttonName) {
			return ResourceImageHelperCore.CreateSvgImageFromResources(GroupAndSortSvgImagesResourcePath + buttonName + SvgImageSuffix, typeof(LocalResFinder));
		}
		static string StyleRuleSheetEditorSvgImagesResourcePath = "SvgImages.StyleRuleSheetEditor.";
		public static SvgImage GetStyleRuleSheetEditorImage(string buttonName) {
			return ResourceImageHelperCore.CreateSvgImageFromResources(StyleRuleSheetEditorSvgImagesResourcePath + buttonName + SvgImageSuffix, typeof(LocalResFinder));
		}
		static string TabPagesSvgImagesResourcePath = "SvgImages.TabPages.";
		public static SvgImage GetTabPageImage(string command) {
			return ResourceImageHelperCore.CreateSvgImageFromResources(TabPagesSvgImagesResourcePath + command + SvgImageSuffix, typeof(LocalResFinder));
		}
		public static SvgImage GetPropertyGridImage(string name) {
			// Inlines its prefix instead of using a field; for example, the name Sort would
			// resolve to SvgImages.PropertyGrid.Sort.svg.
			return ResourceImageHelperCore.CreateSvgImageFromResources("SvgImages.PropertyGrid." + name + SvgImageSuffix, typeof(LocalResFinder));
		}
		static string ContextMenusSvgImagesResourcePath = "SvgImages.ContextMenus.";
		public static SvgImage GetContextMenuImage(string menuCommand) {
			return ResourceImageHelperCore.CreateSvgImageFromResources(ContextMenusSvgImagesResourcePath + menuCommand + SvgImageSuffix, typeof(LocalResFinder));
		}
		static string MiscSvgImagesResourcePath = "SvgImages.Misc.";
		public static SvgImage GetMiscImage(string imageName) {
			return ResourceImageHelperCore.CreateSvgImageFromResources(MiscSvgImagesResourcePath + imageName + SvgImageSuffix, typeof(LocalResFinder));
		}
		static string ShapesSvgImagesResourcePath = "SvgImages.Shapes.";
		public static SvgImage GetShapeImage(XtraPrinting.Shape.Native.ShapeId shapeId) {
			// ShapeId member names map one to one onto file names under SvgImages.Shapes, the same
			// way panel types do.
			return ResourceImageHelperCore.CreateSvgImageFromResources(ShapesSvgImagesResourcePath + shapeId.ToString() + SvgImageSuffix, typeof(LocalResFinder));
		}
		static string GallerySvgImagesResourcePath = "SvgImages.Gallery.";
		public static SvgImage GetGalleryImage(string name) {
			return ResourceImageHelperCore.CreateSvgImageFromResources(GallerySvgImagesResourcePath + name + SvgImageSuffix, typeof(LocalResFinder));
		}
		static string DataPickerTreeViewResourcePath = "SvgImages.DataPickerTreeView.";
		public static SvgImage GetDataPickerImage(string name) {
			return ResourceImageHelperCore.CreateSvgImageFromResources(DataPickerTreeViewResourcePath + name + SvgImageSuffix, typeof(LocalResFinder));
		}
		static string WizardResourcePath = "SvgImages.Wizard.";
		/// <summary>
		/// Same pattern for wizard images: the name is inserted verbatim between prefix and suffix.
		/// </summary>
		public static SvgImage GetWizardImage(string name) {
			return ResourceImageHelperCore.CreateSvgImageFromResources(WizardResourcePath + name + SvgImageSuffix, typeof(LocalResFinder));
		}
	}
}
