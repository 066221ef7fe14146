/*
 * Base for finders that build control-level drop zones lazily, one band at a time. A lookup picks
 * the band view nearest the screen point, builds that band's positions on first use and caches
 * them under the view, then keeps those whose rectangle contains the client point. Building walks
 * the band's controls depth first, placing children before their parent and the band last. Because
 * of this order, FirstOrDefault prefers the innermost target. Subclasses decide through
 * IsValidDataObject whether anything is built, and through FillPositionCore what each target
 * contributes.
 */
using DevExpress.Data.Utils;
using DevExpress.XtraReports.Design.View;
using DevExpress.XtraReports.UI;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Drawing;
using System.Linq;

namespace DevExpress.XtraReports.Design.DragDrop {
    public abstract class CachedPositionFinder<T> : PositionFinder<T> where T : PositionBase {
        protected IDesignerHost Host { get; }
        protected abstract bool IsValidDataObject { get; }
        protected bool IsRestrictedByLocalization {
            get {
                ILocalizationService service = Host.GetService<ILocalizationService>();
                // With no localization service, editing is not restricted.
                return service?.RestrictsEditing ?? false;
            }
        }
        protected bool CanHaveChildren(XRControl control)
        {
            var designer = Host.GetDesigner(control) as XRControlDesignerBase;
            // False when the control has no designer or its designer is not an
            // XRControlDesignerBase.
            return designer != null && designer.CanHaveChildren;
        }

        readonly Dictionary<BandViewInfo, List<T>> Positions = new Dictionary<BandViewInfo, List<T>>();
        public CachedPositionFinder(IDesignerHost host) : base(host) {
            Host = host;
        }
        public virtual T GetPositionByPoint(Point pt) {
            var positions = GetPositionsByPoint(pt);
            if (positions == null)
                return default(T);
            return positions.FirstOrDefault();
        }
        protected IEnumerable<T> GetPositionsByPoint(Point pt) {
            var viewInfo = ViewInfoServ.GetNearestViewInfoByScreenPoint(pt);
            if (viewInfo == null)
                return null;
            // The list built on first lookup is reused afterwards. An empty list is cached if the
            // data object was invalid at that time.
            if (!Positions.ContainsKey(viewInfo))
                Positions[viewInfo] = GetPositions(viewInfo);
            var clientPoint = ViewInfoServ.ScreenToClient(pt);
            return Positions[viewInfo].Where(x => x.ActionInfo.Rect.Contains(clientPoint));
        }
        List<T> GetPositions(BandViewInfo viewInfo) {
            List<T> positions = new List<T>();
            if (IsValidDataObject)
            {
                FillPositions(viewInfo.Band.Controls, viewInfo, positions);
                AddBandPosition(viewInfo, positions);
            }

            return positions;
        }
        void AddBandPosition(BandViewInfo viewInfo, List<T> positions) {
            if (CanChangeControl(viewInfo.Band))
                FillPositionCore(viewInfo.Band, viewInfo.BandBounds, viewInfo, positions);
        }
        void FillPositions(XRControlCollection controls, BandViewInfo viewInfo, List<T> positions) {
            foreach (XRControl control in controls) {
                // Recursing before adding the parent puts nested controls ahead of their
                // containers.
                FillPositions(control.Controls, viewInfo, positions);
                FillPosition(control, viewInfo, positions);
            }
        }
        void FillPosition(XRControl control, BandViewInfo viewInfo, List<T> positions) {
            if (CanChangeControl(control)) {
                var bounds = ViewInfoServ.GetControlClientBounds(control, viewInfo);
                FillPositionCore(control, bounds, viewInfo, positions);
            }
        }

        protected abstract void FillPositionCore(XRControl control, RectangleF bounds, BandViewInfo viewInfo,
            List<T> positions);
    }
}
