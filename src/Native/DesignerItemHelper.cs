/*
 * Loads report designer ribbon icons from resources embedded in the executing assembly. Each
 * public method builds a full resource name from a fixed folder prefix, an image name and an
 * extension (.png for bitmaps, .svg for vector images), then passes it to the resource image
 * helper. Group icons are first resolved through a static table from ribbon page group kind to
 * image name, so they come from the same folders as plain image names.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraReports.UserDesigner;
namespace DevExpress.XtraReports.Native
{
    public static class DesignerItemHelper
    {
         /// <summary>
         /// Several kinds share one image name: SizeAndLayout and Layout both use SizeToControl,
         /// and Edit and Appearance both use Edit. A kind missing from this table has no group
         /// image.
         /// </summary>
         static readonly Dictionary<XRDesignRibbonPageGroupKind, string> groupImageNames = new Dictionary<XRDesignRibbonPageGroupKind, string>() {
     { XRDesignRibbonPageGroupKind.Report,"Report" },
            { XRDesignRibbonPageGroupKind.Edit, "Edit" },
            { XRDesignRibbonPageGroupKind.Font, "Font" },
            { XRDesignRibbonPageGroupKind.Data, "AddNewDataSource" },
            { XRDesignRibbonPageGroupKind.TextAlignment, "JustifyCenter" },
            { XRDesignRibbonPageGroupKind.Clipboard, "Paste" },
            { XRDesignRibbonPageGroupKind.Borders, "BordersAll" },
            { XRDesignRibbonPageGroupKind.Styles, "Styles" },
            { XRDesignRibbonPageGroupKind.Alignment, "AlignVerticalCenters" },
            { XRDesignRibbonPageGroupKind.SizeAndLayout, "SizeToControl" },
            { XRDesignRibbonPageGroupKind.Layout, "SizeToControl" },
            { XRDesignRibbonPageGroupKind.Arranging, "BringToFront" },
            { XRDesignRibbonPageGroupKind.PageSetup, "PageMargins" },
            { XRDesignRibbonPageGroupKind.Appearance, "Edit" },
            { XRDesignRibbonPageGroupKind.Design, "ShowDesignerTab" },
            { XRDesignRibbonPageGroupKind.Zoom, "Zoom" },
            { XRDesignRibbonPageGroupKind.View , "Windows" },
            { XRDesignRibbonPageGroupKind.Scripts, "Scripts" },
            { XRDesignRibbonPageGroupKind.HtmlNavigation, "Find" },
            { XRDesignRibbonPageGroupKind.Select, "TableSelectTable" },
            { XRDesignRibbonPageGroupKind.Insert, "TableInsertRowAbove" },
            { XRDesignRibbonPageGroupKind.Delete, "TableDeleteTable" },
            { XRDesignRibbonPageGroupKind.CellSize, "CellSize" },
            { XRDesignRibbonPageGroupKind.Distribute, "TableDistributeColumnsEvenly" },
            { XRDesignRibbonPageGroupKind.Merge, "TableMergeCells" },
            { XRDesignRibbonPageGroupKind.Theme, "Nothing" },
            { XRDesignRibbonPageGroupKind.Behavior, "Nothing" },
            { XRDesignRibbonPageGroupKind.PivotGrid, "PivotGridRunDesigner" },
            { XRDesignRibbonPageGroupKind.Sparkline, "Sparkline" },
            { XRDesignRibbonPageGroupKind.PivotFields , "PivotGridAddField"},
            { XRDesignRibbonPageGroupKind.PivotPrintOptions , "PivotGridPrintOptions"},
            { XRDesignRibbonPageGroupKind.Symbology ,"Symbology" },
            { XRDesignRibbonPageGroupKind.Chart ,"ChartRunDesigner" },
             { XRDesignRibbonPageGroupKind.Series ,"ChartSeries" },
             { XRDesignRibbonPageGroupKind.Annotations ,"ChartAddTextAnnotation" },
            {XRDesignRibbonPageGroupKind.Show , "ShowPrintingWarnings"},
         {XRDesignRibbonPageGroupKind.Snapping, "Snapping"},
            {XRDesignRibbonPageGroupKind.Bands , "Bands"},
             { XRDesignRibbonPageGroupKind.Localization , "Localizable"},
        };
        /// <summary>
        /// Appended to the base image name before the extension, so Zoom becomes ZoomLarge.png.
        /// </summary>
        const string LargeImageSuffix = "Large";
        /// <summary>
        /// PNG and SVG icons live in parallel resource folders; the trailing dot joins the folder
        /// prefix to the file name.
        /// </summary>
        const string ImagesResourcePath = "DevExpress.XtraReports.Images.Designer.";
        const string SvgImagesResourcePath = "DevExpress.XtraReports.SvgImages.Designer.";
        /// <summary>
        /// Uses the dictionary indexer, so a kind not in the table throws KeyNotFoundException
        /// instead of returning null.
        /// </summary>
        static string GetGroupImageName(XRDesignRibbonPageGroupKind kind) {
            return groupImageNames[kind];
        }
        public static Image GetImage(string imageName) {
            // For example, Zoom resolves to DevExpress.XtraReports.Images.Designer.Zoom.png.
            return ResourceImageHelperCore.CreateImageFromResources(ImagesResourcePath + imageName + ".png", Assembly.GetExecutingAssembly());
        }
        public static Image GetLargeImage(string imageName) {
            // Same folder as GetImage; only the suffix differs.
            return ResourceImageHelperCore.CreateImageFromResources(ImagesResourcePath + imageName + LargeImageSuffix + ".png", Assembly.GetExecutingAssembly());
        }
        public static Image GetGroupImage(XRDesignRibbonPageGroupKind kind) {
            // Reads the PNG with the same name as the group's SVG icon, so the Data group loads
            // AddNewDataSource.png.
            return ResourceImageHelperCore.CreateImageFromResources(ImagesResourcePath + GetGroupImageName(kind) + ".png", Assembly.GetExecutingAssembly());
        }
        public static SvgImage GetSvgImage(string imageName) {
            return ResourceImageHelperCore.CreateSvgImageFromResources(SvgImagesResourcePath + imageName + ".svg", Assembly.GetExecutingAssembly());
        }
        public static SvgImage GetSubItemSvgImage(string subItemImagePrefix, string subItemImageName) {
            // With prefix A and name B this yields
            // DevExpress.XtraReports.SvgImages.Designer.SubItems.A_B.svg, a SubItems subfolder
            // under the SVG prefix.
            string imageFullName = string.Format("{0}SubItems.{1}_{2}.svg", SvgImagesResourcePath, subItemImagePrefix, subItemImageName);
            return ResourceImageHelperCore.CreateSvgImageFromResources(imageFullName, Assembly.GetExecutingAssembly());
        } 
        public static SvgImage GetGroupSvgImage(XRDesignRibbonPageGroupKind kind) {
            // Shares GetGroupImageName with GetGroupImage, so both formats fail the same way for
            // an unmapped kind.
            return ResourceImageHelperCore.CreateSvgImageFromResources(SvgImagesResourcePath + GetGroupImageName(kind) + ".svg", Assembly.GetExecutingAssembly());
        }  
    }
}
