/*
 * Builds, on first access, one SVG image for each shape identifier the shape factory lists, and
 * keeps that collection for every later read.
 */
using DevExpress.Utils;
using DevExpress.Utils.Controls;
using DevExpress.XtraPrinting.Shape.Native;
using DevExpress.XtraReports.Design;

namespace DevExpress.XtraReports.UserDesigner.Native {
    public class ShapeImageStorage {
        static SvgImageCollection svgImages;
        public static SvgImageCollection SvgImageCollection {
            get {
                if(svgImages == null) {
                    svgImages = new SvgImageCollection();
                    FillSvgImageCollection(svgImages);
                }
                return svgImages;
            }
        }
        static void FillSvgImageCollection(SvgImageCollection svgImages) {
            // Images are added in the order ShapeNamesIds enumerates them, so an image's position
            // in the collection follows that order.
            foreach(ShapeId item in ShapeFactory.ShapeNamesIds) {
                svgImages.Add(SvgImageLocator.GetShapeImage(item));
            }
        }
    }
}
