/*
 * A callback signature that takes one floating-point bounds rectangle.
 */
namespace DevExpress.XtraReports.Design {
    using System.Drawing;

    public delegate void BoundsDelegate(RectangleF bounds);
}
