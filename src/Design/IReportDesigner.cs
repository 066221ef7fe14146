/*
 * A report designer contract exposing page width and margins, with left and right margins also
 * given as integers. It also exposes the printing system, root report and scaled grid size, plus a
 * context menu call at given coordinates.
 */
namespace DevExpress.XtraReports.Design {
    using System.ComponentModel.Design;
    using DevExpress.XtraPrinting;
    using DevExpress.XtraReports.UI;
    using System.Drawing;

    public interface IReportDesigner : IDesigner {
        int PageWidth { get; }
        float LeftMarginF { get; }
        int LeftMargin { get; }
        float TopMarginF { get; }
        float RightMarginF { get; }
        int RightMargin { get; }
        float BottomMarginF { get; }
        PrintingSystem PrintingSystem { get; }
        XtraReport RootReport { get; }
        SizeF ScaledGridSize { get; }
        void OnContextMenu(int x, int y);
    }
}
