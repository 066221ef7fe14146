/*
 * Holds the 16px raster images that the design surface draws for bands and a few controls. Images
 * are keyed by type name, with "Bound" and "Underlay" suffixes for variants. The static
 * constructor fills the store once. In SVG mode, band icons and three underlay images are rendered
 * from SVG; otherwise they are cut from a resource strip. Both modes then add the bound marker,
 * and the picture box and subreport images each with a bound variant. PDF content images are added
 * only in SVG mode. Lookups map XRControl subclasses from other assemblies to their nearest
 * built-in ancestor's name. On a miss, they fall back to the "None" image or to the bare bound
 * marker. Nothing is added after construction.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraReports;
using DevExpress.XtraReports.UI;
using DevExpress.Utils.Controls;
using DevExpress.XtraReports.Native;
using DevExpress.XtraPrinting.Native;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.LookAndFeel;
using DevExpress.XtraReports.Design;

namespace DevExpress.XtraReports.UserDesigner.Native {
    public static class SurfaceImageStorage {
        static bool useSvgImages = ActualSettingProvider.GetAllowDefaultSvgImages();
                
        static ImageCollection imageCollection = new ImageCollection() { IsDpiAware = DefaultBoolean.False };
        static Dictionary<string, int> imageIndices = new Dictionary<string, int>();
        static string BoundSuffix = "Bound";
        static string UnderlaySuffix = "Underlay";
        static Image defaultBoundImage = ResLoaderBase.LoadBitmap("Images.bounded.png", typeof(LocalResFinder), Color.Empty);
        static SurfaceImageStorage() {
            FillStorage();
        }
        static void FillStorage() {
            // Both containers are cleared together, so every stored index still matches a position
            // in imageCollection.
            imageCollection.Clear();
            imageIndices.Clear();
            if (useSvgImages) {
                FillDefaultImagesFromSvg();
            } else {
                FillDefaultImages();
            }
        }        
        static void FillDefaultImagesFromSvg() {
            FillDefaultBandImagesFromSvg();
            FillCommonImages();
        }
        static void FillDefaultBandImagesFromSvg() {
            AddImage(typeof(SubBand));
            AddImage(typeof(DetailReportBand));
            AddImage(typeof(TopMarginBand));
            AddImage(typeof(BottomMarginBand));
            AddImage(typeof(DetailBand));
            AddImage(typeof(GroupHeaderBand));
            AddImage(typeof(GroupFooterBand));
            AddImage(typeof(PageHeaderBand));
            AddImage(typeof(PageFooterBand));
            AddImage(typeof(ReportHeaderBand));
            AddImage(typeof(ReportFooterBand));
            // The vertical bands get images only in SVG mode. In bitmap mode GetBandImage returns
            // the "None" image for them.
            AddImage(typeof(VerticalHeaderBand));
            AddImage(typeof(VerticalDetailBand));
            AddImage(typeof(VerticalTotalBand));
            // Only these three bands have underlay images. Their keys are the band name plus the
            // suffix, so GetBandImage(type, true) finds them; any other band asked for an underlay
            // gets "None".
            AddImage(ImageHelper.CreateImageFromSvgImage(SvgImageLocator.GetMiscImage("GroupHeaderBandUnderlay"), new Size(16, 16)), "GroupHeaderBandUnderlay");
            AddImage(ImageHelper.CreateImageFromSvgImage(SvgImageLocator.GetMiscImage("PageHeaderBandUnderlay"), new Size(16, 16)), "PageHeaderBandUnderlay");
            AddImage(ImageHelper.CreateImageFromSvgImage(SvgImageLocator.GetMiscImage("SubBandUnderlay"), new Size(16, 16)), "SubBandUnderlay");
            AddImage(ImageHelper.CreateImageFromSvgImage(SvgImageLocator.GetMiscImage("None"), new Size(16, 16)), "None");
        }
        static int AddImage(Type bandType) {
            return AddImage(GetControlImageFromSvg(bandType), bandType.Name);
        }
        static Image GetControlImageFromSvg(Type controlType) {
            return ImageHelper.CreateImageFromSvgImage(IconImageProvider.GetIconImage(controlType, ImageSize.Size16, true).SvgImage, new Size(16,16));
        }
        static void FillDefaultImages() {
            FillDefaultBandImages();
            FillCommonImages();
        }
        static void FillDefaultBandImages() {
            ImageCollection imageCollections = ImageHelper.CreateImageCollectionFromResources(
                LocalResFinder.GetFullName("Images.BandsReportsIcons.png"),
                LocalResFinder.Assembly, new Size(16, 16));
            // Strip positions 1 and 3 are not used by this store.
            AddImage(imageCollections.Images[0], typeof(SubBand).Name);
            AddImage(imageCollections.Images[2], typeof(DetailReportBand).Name);
            AddImage(imageCollections.Images[4], typeof(TopMarginBand).Name);
            AddImage(imageCollections.Images[5], typeof(BottomMarginBand).Name);
            AddImage(imageCollections.Images[6], typeof(DetailBand).Name);
            AddImage(imageCollections.Images[7], typeof(GroupHeaderBand).Name);
            AddImage(imageCollections.Images[8], typeof(GroupFooterBand).Name);
            AddImage(imageCollections.Images[9], typeof(PageHeaderBand).Name);
            AddImage(imageCollections.Images[10], typeof(PageFooterBand).Name);
            AddImage(imageCollections.Images[11], typeof(ReportHeaderBand).Name);
            AddImage(imageCollections.Images[12], typeof(ReportFooterBand).Name);
            AddImage(imageCollections.Images[13], "None");
        }
        static void FillCommonImages() {
            // This is the bare marker stored as an ordinary entry. The variants below are built
            // with it drawn in their corner.
            AddImage(ResLoaderBase.LoadBitmap("Images.bounded.png", typeof(LocalResFinder), Color.Empty), "Bound");
            AddXRControlImage<XRPictureBox>(5);
            AddXRControlImage<XRSubreport>(20);
            AddPdfContentImage();
        }
        /// <summary>
        /// The tile index is used only in bitmap mode, and each call reloads the explorer strip.
        /// Each control gets two keys, such as "XRPictureBox" and "XRPictureBoxBound".
        /// </summary>
        static void AddXRControlImage<T>(int reportExplorerIconIndex) where T : XRControl {
            Image image;
            if (useSvgImages) {
                image = GetControlImageFromSvg(typeof(T));
            } else {
                ImageCollection imageCollection = ImageHelper.CreateImageCollectionFromResources(
                    LocalResFinder.GetFullName("Images.ReportExplorerIcons.png"),
                    LocalResFinder.Assembly, new Size(16, 16));
                image = imageCollection.Images[reportExplorerIconIndex];
            }
            AddImage(image, typeof(T).Name);
            AddImage(CreateBoundBitmap(image), typeof(T).Name + BoundSuffix);
        }        
        static void AddPdfContentImage() {
            // In bitmap mode no PDF content entry exists, so GetBoundImage for that type returns
            // the bare bound marker.
            if (!useSvgImages) {
                return;
            }
            SvgImage svgImage = DesignerItemHelper.GetSvgImage("PdfContent");
            Image image = ImageHelper.CreateImageFromSvgImage(svgImage, new Size(16, 16));
            AddImage(image, typeof(XRPdfContent).Name);
            AddImage(CreateBoundBitmap(image), typeof(XRPdfContent).Name + BoundSuffix);
        }
        /// <summary>
        /// The index is Count - 1 after the add. Each key may be added only once, because
        /// Dictionary.Add throws on a duplicate.
        /// </summary>
        static int AddImage(Image bitmap, string key) {
            imageCollection.AddImage(bitmap);
            imageIndices.Add(key, imageCollection.Images.Count - 1);
            return imageCollection.Images.Count - 1;
        }
        static internal Image BoundImage {
            get { return defaultBoundImage; }
        }
        /// <summary>
        /// Types that are not XRControls, and XRControls from the built-in assembly, keep their own
        /// name. For example, a CustomPictureBox : XRPictureBox defined elsewhere resolves to
        /// "XRPictureBox".
        /// </summary>
        static string GetTypeName(Type type) {
            bool isXRControl = typeof(XRControl).IsAssignableFrom(type);
            if(!isXRControl || type.Assembly == typeof(XRControl).Assembly) {
                return type.Name;
            }
            Type baseType = type.BaseType;
            while(baseType.Assembly != typeof(XRControl).Assembly) {
                baseType = baseType.BaseType;
            }
            return baseType.Name;
        }        
        /// <summary>
        /// For example, GroupHeaderBand with underlay looks up "GroupHeaderBandUnderlay", while
        /// DetailBand with underlay has no entry and gets the "None" image.
        /// </summary>
        public static Image GetBandImage(Type type, bool underlay) {
            string suffix = underlay ? UnderlaySuffix : "";
            int imageIndex;
            string typeName = GetTypeName(type);
            if(imageIndices.TryGetValue(typeName+suffix, out imageIndex))
                return imageCollection.Images[imageIndex];
            return imageCollection.Images[imageIndices["None"]];
        }
        /// <summary>
        /// With bound false, this returns the plain control image. Any type without an entry for
        /// the requested key gets the bare bound marker instead.
        /// </summary>
        public static Image GetBoundImage(Type type, bool bound) {
            string suffix = bound ? BoundSuffix : "";
            int imageIndex;
            string typeName = GetTypeName(type);
            if(imageIndices.TryGetValue(typeName + suffix, out imageIndex))
                return imageCollection.Images[imageIndex];
            return defaultBoundImage;
        }
        /// <summary>
        /// The source is copied, so the stored image stays unchanged. The marker is drawn flush
        /// with the bottom-right corner of the copy.
        /// </summary>
        static Bitmap CreateBoundBitmap(Image source) {
            Bitmap newImage = new Bitmap(source);
            using(Graphics gr = Graphics.FromImage(newImage)) {
                gr.DrawImage(defaultBoundImage, source.Width - defaultBoundImage.Width, source.Height - defaultBoundImage.Height);
            }
            return newImage;
        }
    }
}
