/*
 * Values naming the left margin, right margin or right side for splitting.
 */
namespace DevExpress.XtraReports.Design {
    public enum SplittingState {
        LeftMargin,
        RightMargin,
        RightSide
    }
}
