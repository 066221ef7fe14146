/*
 * Finds drop zones for a data component. Controls that implement IDataContainer, including the
 * band itself, get control-level zones through the cached base. If none is hit, report-level zones
 * are used: one spanning the first to the last band view for the whole report, and one per detail
 * report band covering it with its children. These report-level zones are sorted by height so the
 * innermost wins.
 */
using DevExpress.XtraReports.Design.View;
using DevExpress.XtraReports.Native;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Linq;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design.DragDrop {
    class DataComponentPositionFinder : CachedPositionFinder<PositionBase> {
        IComponent DataComponent { get; set; }
        protected override bool IsValidDataObject {
            get { return DataComponent != null; }
        }
        List<PositionBase> reportPositions = new List<PositionBase>();
        public DataComponentPositionFinder(IDesignerHost host) : base(host) {
        }

        public void Init(IComponent dataComponent) {
            DataComponent = dataComponent;
            // Report-level zones are rebuilt on every Init, and a null component leaves none.
            reportPositions.Clear();
            if (IsValidDataObject) {
                FillPositions();
                SortPositions();
            }
        }
        void FillPositions() {
            BandViewInfo[] viewInfos = ViewInfoServ.ViewInfos;
            // Indexes the first and last views, so at least one band view must exist.
            var bounds = Rectangle.Union(viewInfos[0].Bounds, viewInfos[viewInfos.Length - 1].Bounds);
            reportPositions.Add(new PositionBase(viewInfos[0].Band.Report, bounds));
            var detailReportBands = viewInfos.Where(x => x.Band is DetailReportBand);
            foreach (var viewInfo in detailReportBands) {
                reportPositions.Add(new PositionBase(viewInfo.Band.Report, viewInfo.BoundsWithChildren));
            }
        }
        void SortPositions() {
            reportPositions.Sort((x, y) => x.ActionInfo.Rect.Height.CompareTo(y.ActionInfo.Rect.Height));
        }

        public override PositionBase GetPositionByPoint(Point pt) {
            var clientPoint = ViewInfoServ.ScreenToClient(pt);
            // Zones on data container controls take precedence, and report zones apply only when
            // none matches.
            return base.GetPositionByPoint(pt) ??
                   reportPositions.Where(x => x.ActionInfo.Rect.Contains(clientPoint)).FirstOrDefault();
        }

        protected override void FillPositionCore(XRControl control, RectangleF bounds, BandViewInfo viewInfo,
            List<PositionBase> positions) {
            if (control is IDataContainer)
                positions.Add(new PositionBase(control, bounds));
        }
    }
}
