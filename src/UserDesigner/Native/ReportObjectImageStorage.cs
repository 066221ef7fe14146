/*
 * Keeps a shared image collection of small icons for report object types, plus a dictionary from
 * string keys to positions in that collection. Keys are type names, with an "External" prefix for
 * styles that have no site and a "Bound" suffix for data-bound variants. The static constructor
 * loads a default set. In bitmap mode that set comes from two 16x16 resource strips; in SVG mode
 * it is only two entries. Lookups that miss add images lazily. In SVG mode they fetch icons from
 * the icon provider; in bitmap mode they use the type's ToolboxBitmapAttribute or the image of its
 * nearest built-in ancestor. Bound variants are built from the base image, with a bound marker
 * drawn in its bottom-right corner, and are cached under the suffixed key.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using DevExpress.XtraReports.UI;
using DevExpress.Utils.Controls;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports;
using DevExpress.XtraPrinting.Native;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraReports.Design;

namespace DevExpress.XtraReports.UserDesigner.Native {
    public class ReportObjectImageStorage {
        /// <summary>
        /// The setting is read once, when the type initializes. It fixes whether images are loaded
        /// and built as SVG or as bitmaps for every later call.
        /// </summary>
        static bool useSvgImages = ActualSettingProvider.GetAllowDefaultSvgImages();
        static Image BoundImage = ResLoaderBase.LoadBitmap("Images.bounded.png", typeof(LocalResFinder), Color.Empty);
        static SvgImage BoundSvgImage = SvgImageLocator.GetMiscImage("Bound");
        static string ExternalPrefix = "External";
        static string BoundSuffix = "Bound";
        /// <summary>
        /// Maps each key to its index in ImageCollection. Keys must be unique because AddImage uses
        /// Dictionary.Add, which throws on a duplicate.
        /// </summary>
        static Dictionary<string, int> imageIndices = new Dictionary<string, int>();
        static ReportObjectImageStorage() {
            ImageCollection = new UniversalImageCollection();
            if(useSvgImages) {
                FillDefaultSvgImages();
            } else {
                FillDefaultImages();
            }
        }
        static void FillDefaultImages() {
            ImageCollection imageCollections = ImageHelper.CreateImageCollectionFromResources(
                LocalResFinder.GetFullName("Images.BandsReportsIcons.png"),
                LocalResFinder.Assembly, new Size(16, 16));
            ImageCollection imageCollectionr = ImageHelper.CreateImageCollectionFromResources(
                LocalResFinder.GetFullName("Images.ReportExplorerIcons.png"),
                LocalResFinder.Assembly, new Size(16, 16));
            // Each index must match the position of that icon in its resource strip, which is cut
            // into 16x16 tiles. Moving an icon in the strip means updating these indices.
            AddImage((IconImage)imageCollections.Images[0], typeof(SubBand).Name);
            AddImage((IconImage)imageCollections.Images[1], typeof(XtraReport).Name);
            AddImage((IconImage)imageCollections.Images[2], typeof(DetailReportBand).Name);
            AddImage((IconImage)imageCollections.Images[3], typeof(WinControlContainer).Name);
            AddImage((IconImage)imageCollections.Images[4], typeof(TopMarginBand).Name);
            AddImage((IconImage)imageCollections.Images[5], typeof(BottomMarginBand).Name);
            AddImage((IconImage)imageCollections.Images[6], typeof(DetailBand).Name);
            AddImage((IconImage)imageCollections.Images[7], typeof(GroupHeaderBand).Name);
            AddImage((IconImage)imageCollections.Images[8], typeof(GroupFooterBand).Name);
            AddImage((IconImage)imageCollections.Images[9], typeof(PageHeaderBand).Name);
            AddImage((IconImage)imageCollections.Images[10], typeof(PageFooterBand).Name);
            AddImage((IconImage)imageCollections.Images[11], typeof(ReportHeaderBand).Name);
            AddImage((IconImage)imageCollections.Images[12], typeof(ReportFooterBand).Name);
            AddImage((IconImage)imageCollections.Images[13], "None");
            AddImage((IconImage)imageCollectionr.Images[0], typeof(XRControl).Name);
            AddImage((IconImage)imageCollectionr.Images[1], typeof(XRLabel).Name);
            AddImage((IconImage)imageCollectionr.Images[2], typeof(XRCheckBox).Name);
            AddImage((IconImage)imageCollectionr.Images[3], typeof(XRRichText).Name);
            AddImage((IconImage)imageCollectionr.Images[4], typeof(XRCharacterComb).Name);
            AddImage((IconImage)imageCollectionr.Images[5], typeof(XRPictureBox).Name);
            AddImage((IconImage)imageCollectionr.Images[6], typeof(XRPanel).Name);
            AddImage((IconImage)imageCollectionr.Images[7], typeof(XRTable).Name);
            AddImage((IconImage)imageCollectionr.Images[8], typeof(XRTableCell).Name);
            AddImage((IconImage)imageCollectionr.Images[9], typeof(XRTableRow).Name);
            AddImage((IconImage)imageCollectionr.Images[10], typeof(XRLine).Name);
            AddImage((IconImage)imageCollectionr.Images[11], typeof(XRShape).Name);
            AddImage((IconImage)imageCollectionr.Images[12], typeof(XRBarCode).Name);
            AddImage((IconImage)imageCollectionr.Images[13], typeof(XRZipCode).Name);
            AddImage((IconImage)imageCollectionr.Images[14], typeof(XRChart).Name);
            AddImage((IconImage)imageCollectionr.Images[15], typeof(XRPivotGrid).Name);
            AddImage((IconImage)imageCollectionr.Images[16], typeof(XRPageInfo).Name);
            AddImage((IconImage)imageCollectionr.Images[17], typeof(XRPageBreak).Name);
            AddImage((IconImage)imageCollectionr.Images[18], typeof(XRCrossBandLine).Name);
            AddImage((IconImage)imageCollectionr.Images[19], typeof(XRCrossBandBox).Name);
            AddImage((IconImage)imageCollectionr.Images[20], typeof(XRSubreport).Name);
            AddImage((IconImage)imageCollectionr.Images[21], typeof(XRSparkline).Name);
            AddImage((IconImage)imageCollectionr.Images[22], typeof(XRGauge).Name);
            AddImage((IconImage)imageCollectionr.Images[23], typeof(XRTableOfContents).Name);
            AddImage((IconImage)imageCollectionr.Images[24], typeof(XRControlStyle).Name);
            // This is the icon for a style whose Site is null. GetTypeName builds this same
            // prefixed key for such styles.
            AddImage((IconImage)imageCollectionr.Images[25], ExternalPrefix + typeof(XRControlStyle).Name);
            AddImage((IconImage)imageCollectionr.Images[26], typeof(FormattingRule).Name);
        }
        /// <summary>
        /// Only these two keys are preloaded in SVG mode. Every type icon is added on its first
        /// lookup through GetImageIndex.
        /// </summary>
        static void FillDefaultSvgImages() {
            string imageName = ExternalPrefix + typeof(XRControlStyle).Name;
            AddDefaultSvgImage(imageName);
            AddDefaultSvgImage("None");
        }
        static void AddDefaultSvgImage(string imageName) {
            SvgImage svgImage = SvgImageLocator.GetMiscImage(imageName);
            AddImage(svgImage, imageName);
        }
        public static UniversalImageCollection ImageCollection { get; }
        /// <summary>
        /// An IconImage carries either a raster or an SVG image. Whichever one it holds is what
        /// gets stored.
        /// </summary>
        static int AddImage(IconImage iconImage, string key) {
            object image;
            if (!iconImage.IsSvg)
                image = iconImage.Image;
            else
                image = iconImage.SvgImage;
            return AddImage(image, key);
        }
        /// <summary>
        /// The new index is Count - 1 after the add. For example, the first image ever added gets
        /// index 0. Callers check imageIndices first, because a repeated key would make
        /// Dictionary.Add throw.
        /// </summary>
        static int AddImage(object image, string key) {
            ImageCollection.Add(image);
            imageIndices.Add(key, ImageCollection.Count - 1);
            return ImageCollection.Count - 1;
        }
        /// <summary>
        /// Any XtraReport subclass maps to the single "XtraReport" key, so derived reports share
        /// one icon. A style without a Site maps to "ExternalXRControlStyle", and null maps to an
        /// empty string.
        /// </summary>
        static string GetTypeName(IComponent comp) {
            if(comp is XtraReport) {
                return typeof(XtraReport).Name;
            }
            if(comp is XRControlStyle) {
                return (comp.Site == null ? ExternalPrefix : string.Empty) + typeof(XRControlStyle).Name;
            }
            if (comp == null) return string.Empty;
            return comp.GetType().Name;
        }
        public static Bitmap GetBitmap(Type type) {
            return GetBitmap(type, false);
        }
        /// <summary>
        /// Types are keyed by their own name here. This differs from the IComponent overloads,
        /// which go through GetTypeName.
        /// </summary>
        public static Bitmap GetBitmap(Type type, bool bound) {
            int index = bound ? GetBoundImageIndex(type, type.Name) : GetImageIndex(type, type.Name);
            return (Bitmap)ImageCollection.GetImage(index);
        }
        public static int GetImageIndex(IComponent comp) {
            if(comp == null) return -1;
            string key = GetTypeName(comp);
            return GetImageIndex(comp.GetType(), key);
        }
        public static int GetImageIndex(Type compType) {
            return GetImageIndex(compType, compType.Name);
        }
        /// <summary>
        /// This is the lazy lookup behind the public overloads: a hit returns the cached index, and
        /// a miss tries to load and cache an image. If nothing can be found, the result is 0, the
        /// value TryGetValue leaves in index on a miss.
        /// </summary>
        static int GetImageIndex(Type type, string key) {
            if(!imageIndices.TryGetValue(key, out int index)) {
                if(useSvgImages) {
                    IconImage iconImage = IconImageProvider.GetIconImage(type, ImageSize.Size16, true);
                    return AddImage(iconImage, key);
                }
                // TypeDescriptor also returns attributes inherited from base types. So a non-null
                // result does not mean the type itself declares one.
                ToolboxBitmapAttribute attribute = (ToolboxBitmapAttribute)TypeDescriptor.GetAttributes(type)[typeof(ToolboxBitmapAttribute)];
                if(attribute != null) {
                    // A derived control from another assembly reuses the image of its nearest
                    // built-in ancestor, unless some type in that chain declares its own
                    // attribute.
                    Image img = FindImageXRControlSubclass(type);
                    if(img == null) {
                        // This is the attribute that Component itself reports. If the type's
                        // attribute is the same instance, the type has only the generic component
                        // bitmap and gets the "XRControl" icon instead.
                        ToolboxBitmapAttribute xrControlAttribute = (ToolboxBitmapAttribute)TypeDescriptor.GetAttributes(typeof(Component))[typeof(ToolboxBitmapAttribute)];
                        if(attribute == xrControlAttribute)
                            return GetImageIndex("XRControl");
                        img = attribute.GetImage(type, false);
                    }
                    // The image is stored under the original key, so the next lookup for this type
                    // hits the cache.
                    if(img != null)
                        return AddImage((IconImage)img, key);
                }
            }
            return index;
        }
        /// <summary>
        /// The walk starts with the type's own attribute, then checks each ancestor outside the
        /// XRControl assembly, and stops at the first ancestor inside it. For example, with MyLabel
        /// : XRLabel and no attribute on MyLabel, this returns the cached XRLabel image. It returns
        /// null if that ancestor's name is not cached.
        /// </summary>
        static Image FindImageXRControlSubclass(Type type) {
            bool isXRControl = typeof(XRControl).IsAssignableFrom(type);
            if(!isXRControl)
                return null;
            Type baseType = type.BaseType;
            bool hasAttribute = HasAttribute(type);
            // The loop ends because the type derives from XRControl, which lives in that assembly.
            while(baseType.Assembly != typeof(XRControl).Assembly) {
                hasAttribute |= HasAttribute(baseType);
                baseType = baseType.BaseType;
            }
            if(hasAttribute) return null;
            int imageIndex;
            if(imageIndices.TryGetValue(baseType.Name, out imageIndex))
                return ImageCollection.GetImage(imageIndex);
            return null;
        }
        static bool HasAttribute(Type type) {
            // With inherit set to false, only attributes declared directly on this type count.
            return type.GetCustomAttributes(typeof(ToolboxBitmapAttribute), false).Length != 0;
        }
        /// <summary>
        /// This is a plain cache lookup: it returns -1 on a miss and never loads an image.
        /// </summary>
        public static int GetImageIndex(string key) {
            if(!imageIndices.TryGetValue(key, out int index)) {
                return -1;
            }
            return index;
        }
        public static int GetImageIndex(IComponent comp, bool bounded) {
            if(!bounded)
                return GetImageIndex(comp);
            return GetBoundImageIndex(comp);
        }
        static int GetBoundImageIndex(IComponent comp) {
            if(comp == null) return -1;
            string baseKey = GetTypeName(comp);
            return GetBoundImageIndex(comp.GetType(), baseKey);
        }
        /// <summary>
        /// The key is the base key plus "Bound", for example "XRLabelBound". On a miss, the variant
        /// is built from the base image, which may itself be loaded lazily at that moment.
        /// </summary>
        static int GetBoundImageIndex(Type type, string baseKey) {
            string key = baseKey + BoundSuffix;
            if(!imageIndices.TryGetValue(key, out int index)) {
                var iconImage = GetBoundIconImage(type, baseKey);
                return AddImage(iconImage, key);
            }
            return index;
        }
        static IconImage GetBoundIconImage(Type type, string baseKey) {
            int index = GetImageIndex(type, baseKey);
            // An SVG overlay is used only when SVG mode is on and the stored base image really is
            // an SVG. Otherwise the base is rasterized and overlaid as a bitmap.
            if(useSvgImages && ImageCollection[index] is SvgImage svgImage) {
                var boundSvgImage = CreateBoundSvg(svgImage as SvgImage);
                return new IconImage(boundSvgImage);
            } else {
                Image srcImage = ImageCollection.GetImage(index);
                Bitmap boundBitmap = CreateBoundBitmap(srcImage);
                return new IconImage(boundBitmap);
            }
        }
        /// <summary>
        /// The source is copied, so the cached original stays unchanged. The overlay is drawn flush
        /// with the bottom-right corner: with a 16x16 source and an 8x8 overlay, it would be drawn
        /// at (8, 8).
        /// </summary>
        static Bitmap CreateBoundBitmap(Image source) {
            Bitmap newImage = new Bitmap(source);
            using(Graphics gr = Graphics.FromImage(newImage)) {
                gr.DrawImage(BoundImage, source.Width - BoundImage.Width, source.Height - BoundImage.Height);
            }
            return newImage;
        }
        /// <summary>
        /// Both images are cloned, so neither the cached source nor the shared overlay is changed.
        /// The overlay's elements are appended after the source's, so they render on top.
        /// </summary>
        static SvgImage CreateBoundSvg(SvgImage source) {
            SvgImage boundImage = source.Clone();
            SvgImage svgBoundImage = BoundSvgImage.Clone();
            boundImage.Elements.AddRange(svgBoundImage.Elements);
            boundImage.Styles.AddRange(svgBoundImage.Styles);
            return boundImage;
        }
    }
}
