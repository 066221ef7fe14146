/*
 * Builds the image list for the report gallery and maps each gallery item to an index in that
 * list. CreateInstance picks a raster container, which cuts images from resource PNG strips and
 * single PNG files, or an SVG container, which loads fixed SVG resources and adds toolbox icons on
 * demand. The base constructor calls InitializeImages, and each AddImage appends an image and
 * stores its position under a key in ImageIndices. GetImageIndex then reads that map, and -1 means
 * the item has no image.
 */
using DevExpress.Utils;
using DevExpress.Utils.Controls;
using DevExpress.Utils.Svg;
using DevExpress.XtraReports.ReportGallery;
using DevExpress.XtraReports.UserDesigner.Native;
using System;
using System.Collections.Generic;
using System.Drawing;
namespace DevExpress.XtraReports.Design.ReportGallery {
    public abstract class ImageContainerBase {
        public static ImageContainerBase CreateInstance(bool useSvgImages) {
            return useSvgImages ? new GallerySvgImageContainer() : new GalleryImageContainer();
        }
        /// <summary>
        /// Key to image position. Dictionary.Add throws on a duplicate key, so each key can be
        /// registered only once.
        /// </summary>
        protected Dictionary<string, int> ImageIndices { get; } = new Dictionary<string, int>();
        public abstract int GetImageIndex(GalleryItem item);
        /// <summary>
        /// InitializeImages is virtual and runs here, before any derived constructor body. C# runs
        /// derived field initializers before the base constructor, so each subclass's
        /// imageCollection field already exists at this point.
        /// </summary>
        public ImageContainerBase() {
            InitializeImages();
        }
        public abstract object ImageCollection { get; }
        protected abstract void InitializeImages();
        protected void AddImageIndex(string key, int index) {
            ImageIndices.Add(key, index);
        }
    }
    public class GalleryImageContainer : ImageContainerBase {
        ImageCollection imageCollection = new ImageCollection() { IsDpiAware = DefaultBoolean.True };
        public override object ImageCollection {
            get { return imageCollection; }
        }
        protected override void InitializeImages() {
            // The resource strip is split into 16x16 frames, and the frames below are picked by
            // their position in the strip.
            ImageCollection bandImageCollection = ImageHelper.CreateImageCollectionFromResources(LocalResFinder.GetFullName(@"Images.BandsReportsIcons.png"), LocalResFinder.Assembly, new Size(16, 16));
            AddImage("ReportContainer", bandImageCollection.Images[1]);
            AddImage("BandContainer", bandImageCollection.Images[6]);
            ImageCollection controlImageCollection = ImageHelper.CreateImageCollectionFromResources(LocalResFinder.GetFullName(@"Images.ReportExplorerIcons.png"), LocalResFinder.Assembly, new Size(16, 16));
            AddImage("ControlContainer", controlImageCollection.Images[6]);
            string[,] addImages = {
                { "StyleContainer", "Images.Containers16x16.StyleContainer.png" },
                { "ComponentContainer", "Images.Containers16x16.ComponentContainer.png" }
            };
            // GetLength(0) is the number of rows, and each row pairs a key with a resource path.
            for(int i = 0; i < addImages.GetLength(0); i++) {
                Image image = ResourceImageHelper.CreateImageFromResources(LocalResFinder.GetFullName(addImages[i, 1]), LocalResFinder.Assembly);
                AddImage(addImages[i, 0], image);
            }
        }
        void AddImage(string key, Image bitmap) {
            imageCollection.AddImage(bitmap);
            // The new image is last, so its index is Count - 1. For example, the fourth image
            // added gets index 3.
            AddImageIndex(key, imageCollection.Images.Count - 1);
        }
        public override int GetImageIndex(GalleryItem item) {
            // Kinds with no registered image return -1 without adding anything.
            if(!ImageIndices.ContainsKey(item.ItemKind))
                return -1;
            return ImageIndices[item.ItemKind];
        }
    }
    class GallerySvgImageContainer : ImageContainerBase {
        SvgImageCollection imageCollection = new SvgImageCollection();
        public override object ImageCollection {
            get { return imageCollection; }
        }
        /// <summary>
        /// The last entry is keyed by the enum name, so GetImageIndex finds it through the ItemType
        /// lookup without loading a toolbox icon.
        /// </summary>
        protected override void InitializeImages() {
            string[,] AddImagesDescr = {
                { "ReportContainer", "SvgImages.Containers.ReportContainer.svg" },
                { "BandContainer", "SvgImages.Containers.BandContainer.svg" },
                { "ControlContainer", "SvgImages.Containers.ControlContainer.svg" },
                { "StyleContainer", "SvgImages.Containers.StyleContainer.svg" },
                { "ComponentContainer", "SvgImages.Containers.ComponentContainer.svg" },
                { GalleryItemType.MultipleControl.ToString(), "SvgImages.Misc.MultipleControls.svg" }
            };
            for(int i = 0; i < AddImagesDescr.GetLength(0); i++) {
                SvgImage svgImage = ResourceImageHelper.CreateSvgImageFromResources(LocalResFinder.GetFullName(AddImagesDescr[i, 1]), LocalResFinder.Assembly);
                AddImage(AddImagesDescr[i, 0], svgImage);
            }
        }
        void AddImage(string key, SvgImage svgImage) {
            imageCollection.Add(svgImage);
            AddImageIndex(key, imageCollection.Count - 1);
        }
        public override int GetImageIndex(GalleryItem item) {
            // View items are keyed by ItemKind and all other items by the ItemType name. A key
            // that is missing is filled in the first time, so later calls hit the dictionary.
            if(item.ItemType == GalleryItemType.View) {
                if(!ImageIndices.ContainsKey(item.ItemKind))
                    AddEmptyImage(item.ItemKind);
                return ImageIndices[item.ItemKind];
            }
            string key = item.ItemType.ToString();
            if(!ImageIndices.ContainsKey(key))
                AddNewImage(key, item.ItemType);
            return ImageIndices[key];
        }
        void AddNewImage(string key, GalleryItemType itemType) {
            Type itemToolboxType = ItemKind.GetTypeByItemType(itemType);
            // Only an SVG icon can go into an SvgImageCollection. Any other icon gets a cached -1,
            // so the lookup is not repeated for that key.
            IconImage icon = IconImageProvider.GetIconImage(itemToolboxType, ImageSize.Size16, true);
            if(icon.IsSvg)
                AddImage(key, icon.SvgImage);
            else
                AddEmptyImage(key);
        }
        /// <summary>
        /// -1 is recorded without adding anything to the collection, so the stored indices of real
        /// images still match their positions in the collection.
        /// </summary>
        void AddEmptyImage(string key) {
            AddImageIndex(key, -1);
        }
    }
}
