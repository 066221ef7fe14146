/*
 * Finds drop zones for existing report controls being dragged. Init stores the dragged controls. A
 * target qualifies only if its designer allows children and it accepts every dragged control. Such
 * a target gets a Move zone when at least one control can be reparented to it. It also gets a Copy
 * zone unless a dragged control is rotatable or localization restricts editing.
 */
using DevExpress.XtraPrinting.Drawing;
using DevExpress.XtraReports.Design.Commands;
using DevExpress.XtraReports.Design.View;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.UI;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Drawing;
using System.Linq;

namespace DevExpress.XtraReports.Design.DragDrop {
    public class ControlPositionFinder : ControlPositionFinderBase<ControlPosition> {
        public ControlPositionFinder(IDesignerHost host) : base(host) {
        }
        bool ContainsRotatableControls {
            get { return Controls.Any(x => XRControlDesigner.IsControlRotatable(x, Host)); }
        }

        public ControlPosition GetPositionByPoint(Point pt, bool shouldCopy)
        {
            var positions = GetPositionsByPoint(pt);
            if (positions == null)
                return null;
            // Both actions can share a rectangle, so the modifier state chooses which kind of zone
            // is returned.
            return positions.FirstOrDefault(x => shouldCopy ? x.DragDropAction == DragDropAction.Copy : x.DragDropAction == DragDropAction.Move);
        }
        protected override void FillDropPosition(XRControl control, RectangleF bounds,
            List<ControlPosition> positions) {
            // One movable control is enough. For example, dragging two controls where only one may
            // change parent still offers a Move zone.
            if (IsValidMoveTarget(control))
                positions.Add(new ControlMovePosition(control, bounds));
            if (!ContainsRotatableControls && !IsRestrictedByLocalization)
                positions.Add(new ControlCopyPosition(control, bounds));
        }
    }
    public abstract class ControlPositionFinderBase<T> : CachedPositionFinder<T> where T : PositionBase {
        protected XRControl[] Controls { get; private set; }
        protected override bool IsValidDataObject {
            // A null or empty control set yields no positions at all.
            get { return Controls != null && Controls.Length != 0; }
        }
        protected abstract void FillDropPosition(XRControl control, RectangleF bounds,
            List<T> positions);

        bool IsValidDropTarget(XRControl target) {
            if (!CanHaveChildren(target))
                return false;
            foreach (var control in Controls) {
                // Unlike the move check, every dragged control must be accepted here.
                if (!target.CanAddComponent(control))
                    return false;
            }
            return true;
        }
        protected bool IsValidMoveTarget(XRControl parent) {
            foreach (XRControl control in Controls) {
                if (CanChangeControlParent(control, parent))
                    return true;
            }
            return false;
        }

        public ControlPositionFinderBase(IDesignerHost host) : base(host) {
        }
        public void Init(XRControl[] controls) {
            Controls = controls;
        }
        protected override void FillPositionCore(XRControl control, RectangleF bounds, BandViewInfo viewInfo,
            List<T> positions) {
            if (IsValidDropTarget(control)) {
                FillDropPosition(control, bounds, positions);
            }
        }
    }
}
