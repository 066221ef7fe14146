/*
 * Builds the drop zones offered while a band is dragged in the report designer. Init takes the
 * dragged band, then collects positions for each report whose band views are shown (the top margin
 * is skipped). Each report gets thin insertion strips along band edges where a band of this kind
 * can be added, and replace zones over existing bands of the same kind. The list is then sorted by
 * zone height, so GetPositionByPoint returns the smallest zone under the cursor when zones
 * overlap. Init must run before any lookup.
 */
using DevExpress.XtraReports.Design.View;
using DevExpress.XtraReports.UI;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Drawing;
using System.Linq;

namespace DevExpress.XtraReports.Design.DragDrop {
    public class BandPositionFinder : PositionFinder<BandPositionInfo> {
        /// <summary>
        /// The strip reaches Delta on each side of a band edge plus one for the edge itself, so
        /// with Delta 2 it is 5 units thick.
        /// </summary>
        static int InsertionHeight { get { return Delta * 2 + 1; } }
        Band band;
        BandKind BandKind { get { return band.BandKind; } }
        bool IsLeveledBand {
            get {
                // Detail and group bands can repeat at several nesting levels, so
                // AddLeveledInsertBandInfo offers a slot at every level.
                return BandKind.IsGroupBand() || BandKind == BandKind.Detail;
            }
        }
        List<BandPositionInfo> AvailablePositions { get; } = new List<BandPositionInfo>();

        public BandPositionFinder(IDesignerHost host) : base(host) {
        }
        public void Init(XRControl band) {
            this.band = (Band)band;
            FillPositions();
            SortPositions();
        }
        void FillPositions() {
            var groupedViewInfos = ViewInfoServ.BandViewInfos.Where(x => x.Band.BandKind != BandKind.TopMargin).GroupBy(x => x.Band.Report).ToList();
            foreach (var reportGroup in groupedViewInfos)
                FillPositions(reportGroup.Key, reportGroup.ToList());
        }
        void SortPositions() {
            // Ascending height puts the innermost zones first, and FirstOrDefault in
            // GetPositionByPoint depends on that order.
            AvailablePositions.Sort((x, y) => x.ActionInfo.Rect.Height.CompareTo(y.ActionInfo.Rect.Height));
         }
        public BandPositionInfo GetPositionByPoint(Point pt) {
            // Zone rectangles are in client coordinates, so the screen point is converted before
            // the hit test.
            var clientPoint = ViewInfoServ.ScreenToClient(pt);
            return AvailablePositions.Where(x => x.ActionInfo.Rect.Contains(clientPoint)).FirstOrDefault();
        }

        void AddInsertBandInfo(XtraReportBase container, List<BandViewInfo> viewInfos, int index)
        {
            // An index equal to the band count means appending, which uses the bottom or right
            // edge of the last view instead of the top or left edge of the band at that index.
            bool isLast = index == container.Bands.Count;
            BandViewInfo viewInfo = isLast ? viewInfos.Last() : viewInfos.First(x => x.Band == container.Bands[index]);
            // Vertical bands sit side by side, so their strip is vertical and placed on a left or
            // right edge.
            if (BandKind.IsVerticalBand())
            {
                // When the band at the index is not vertical, the drop is treated as appending
                // after the last vertical band.
                if (!isLast && !viewInfo.Band.BandKind.IsVerticalBand())
                {
                    isLast = true;
                    viewInfo = viewInfos.Last(x => x.Band.BandKind.IsVerticalBand());
                }
                RectangleF vertRect = GetVertInsertionActionRect(viewInfo, isLast);
                AvailablePositions.Add(new BandPositionInfo(viewInfo.Band, vertRect, false));
                return;
            }
            RectangleF rect = GetInsertionActionRect(viewInfo, isLast);
            AvailablePositions.Add(new BandPositionInfo(viewInfo.Band, rect, false));
        }
        RectangleF GetVertInsertionActionRect(BandViewInfo viewInfo, bool isLast)
        {
            var rect = viewInfo.BoundsWithChildren;
            // The strip is centred on the left edge, or on the right edge when appending.
            rect.X = isLast ? rect.Right - Delta : rect.X - Delta;
            rect.Width = InsertionHeight;
            Rectangle bounds = GetBandClipBounds();
            // Clamping keeps the strip's centre inside the clip bounds. If bounds.X is 20 and the
            // edge is at 10, rect.X + Delta is 10, which is less than 20, so rect.X becomes 20 -
            // Delta.
            if (rect.X + Delta < bounds.X)
                rect.X = bounds.X - Delta;
            else if (rect.X + Delta > bounds.Right)
                rect.X = bounds.Right - Delta;
            return rect;
        }
        RectangleF GetInsertionActionRect(BandViewInfo viewInfo, bool isLast)
        {
            var rect = viewInfo.BoundsWithChildren;
            // The strip is centred on the top edge, or on the bottom edge when appending, and it
            // spans the band's full width including children.
            rect.Y = isLast ? rect.Bottom - Delta : rect.Y - Delta;
            rect.Height = InsertionHeight;
            return rect;
        }
        void FillPositions(XtraReportBase report, List<BandViewInfo> viewInfos)
        {
            AddInsertPositions(report, viewInfos);
            AddReplacePositions(viewInfos);
        }
        void AddInsertPositions(XtraReportBase report, List<BandViewInfo> viewInfos)
        {
            // Insert strips are offered only when the report may be changed and its band
            // collection accepts this kind.
            if (CanChangeControl(report) && report.Bands.CanAdd(BandKind))
            {
                // In this case one zone over the existing vertical area replaces all ordinary
                // insert strips.
                if (IsVerticalBandReplacement(report))
                {
                    AddVerticalReplaceBandInfo(viewInfos);
                    return;
                }

                int index = ControlsHelper.GetNewBandIndex(report, band);
                if (IsLeveledBand)
                    AddLeveledInsertBandInfo(report, viewInfos, index);
                else
                    AddInsertBandInfo(report, viewInfos, index);
            }
        }
        bool IsVerticalBandReplacement(XtraReportBase report)
        {
            // True when a VerticalHeader is dragged and a VerticalDetail exists, or when any
            // vertical band is dragged and a VerticalHeader exists.
            return (BandKind == BandKind.VerticalHeader && report.Bands[BandKind.VerticalDetail] != null) ||
                (BandKind.IsVerticalBand() && report.Bands[BandKind.VerticalHeader] != null);
        }
        void AddVerticalReplaceBandInfo(List<BandViewInfo> viewInfos)
        {
            // A dragged header targets the first vertical band view, and any other vertical band
            // targets the header. First throws if the view list lacks that band.
            BandViewInfo viewInfo = BandKind == BandKind.VerticalHeader ?
                viewInfos.Where(x => x.Band.BandKind.IsVerticalBand()).First() :
                viewInfos.Where(x => x.Band.BandKind == BandKind.VerticalHeader).First();
            Rectangle rect = viewInfo.BoundsWithChildren;
            Rectangle bounds = GetBandClipBounds();
            // The zone keeps the target's vertical extent but is stretched across the whole band
            // area horizontally.
            rect.Width = bounds.Width;
            rect.X = bounds.X;
            AvailablePositions.Add(new BandPositionInfo(viewInfo.Band, rect, false));
        }
        private Rectangle GetBandClipBounds()
        {
            // Uses all band views, the top margin included, so the result spans from the first
            // band to the last.
            return Rectangle.Union(ViewInfoServ.BandViewInfos.First().Bounds, ViewInfoServ.BandViewInfos.Last().Bounds);
        }
        void AddReplacePositions(List<BandViewInfo> viewInfos)
        {
            foreach (var viewInfo in viewInfos)
            {
                // Only bands of the dragged kind that may be changed get a replace zone, and it
                // covers the band with its children.
                if (viewInfo.Band.BandKind == BandKind && CanChangeControl(viewInfo.Band))
                {
                    AvailablePositions.Add(new BandPositionInfo(viewInfo.Band, viewInfo.BoundsWithChildren, true));
                }
            }
        }
        void AddLeveledInsertBandInfo(XtraReportBase container, List<BandViewInfo> viewInfos, int index)
        {
            // Count of bands of the dragged kind already in the container, which sets how many
            // extra edges get strips.
            int count = container.Bands.Where(b => b.BandKind == BandKind).Count();
            if (count > 0)
            {
                if (BandKind == BandKind.GroupHeader)
                {
                    // Group headers get count + 1 slots going forward from the index. For example,
                    // two existing headers and index 1 give slots 1, 2 and 3.
                    for (int i = index; i <= index + count; i++)
                        AddInsertBandInfo(container, viewInfos, i);
                }
                else
                {
                    // Footers and detail bands walk backward instead, covering the index down to
                    // index - count.
                    for (int i = index; i >= index - count; i--)
                        AddInsertBandInfo(container, viewInfos, i);
                }
            }
            else
                AddInsertBandInfo(container, viewInfos, index);
        }
    }
}
