/*
 * An integer pair of X and Y coordinates, laid out sequentially as fields.
 */
namespace DevExpress.XtraReports.Design {
    public struct POINT {
        public int X;
        public int Y;
    }
}
