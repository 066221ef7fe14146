/*
 * Moves or copies report controls that are dragged onto bands in the designer. Drag enter captures
 * the drag data and primes the position finder with the dragged controls. Drag over asks the
 * finder for a target and a copy or move action and draws feedback. Drop finds the position again,
 * snaps the primary control's location, shifts every dragged rectangle by the same amount, then
 * moves or copies inside an undoable designer transaction. The captured drag data is state shared
 * across these calls and is cleared on drop or leave, so drag enter must come first.
 */
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel.Design;
using DevExpress.XtraReports.UI;
using System.Drawing;
using DevExpress.XtraReports.Design.DragDrop;
using System;
using DevExpress.XtraReports.Design.Snapping;
using DevExpress.XtraPrinting.Native;
namespace DevExpress.XtraReports.Design {
    public class ControlDragHandler : DragHandlerBase {
        DragDataObject dragDataObject;
        ControlPositionFinder positionFinder;

        public ControlDragHandler(IDesignerHost host) : base(host) {
            positionFinder = CreatePositionFinder(host);
        }
        protected virtual ControlPositionFinder CreatePositionFinder(IDesignerHost host) {
            return new ControlPositionFinder(host);
        }

        /// <summary>
        /// True only when Control is the sole modifier held; Ctrl+Shift gives a move.
        /// </summary>
        bool ShouldCopy { get { return Control.ModifierKeys == Keys.Control; } }
        public override void HandleDragEnter(object sender, DragEventArgs e) {
            base.HandleDragEnter(sender, e);
            // If the data holds no DragDataObject, the field keeps its previous value, and the
            // finder is initialized with null controls when that value is null.
            if(e.Data.GetDataPresent(typeof(DragDataObject)))
                dragDataObject = e.Data.GetData(typeof(DragDataObject)) as DragDataObject;
            positionFinder.Init(dragDataObject?.Controls);
        }
        public override void HandleDragOver(object sender, DragEventArgs e) {
            ControlPosition position = positionFinder.GetPositionByPoint(e.GetMousePosition(), ShouldCopy);
            // With no valid target, the feedback is reset and no effect is set.
            if(position == null) {
                ResetUI(e);
                return;
            }
            // The effect comes from the action the finder chose, which may differ from what the
            // Control key alone suggests.
            e.Effect = position.DragDropAction == DragDropAction.Copy ? DragDropEffects.Copy : DragDropEffects.Move;
            DrawActionInfo(position.ActionInfo);
            HandleDragOverCore(e, position.TargetControl, dragDataObject.PrimaryControl, dragDataObject.Controls, dragDataObject.ControlRects);
        }

        public override void HandleDragDrop(object sender, DragEventArgs e) {
            base.HandleDragDrop(sender, e);
            try {
                if(dragDataObject.Controls.Length == 0)
                    return;
                ControlPosition position = positionFinder.GetPositionByPoint(e.GetMousePosition(), ShouldCopy);
                XRControl targetControl = position.TargetControl;
                PointF newLocation = EvalBandPoint(e, targetControl.Band);
                XRControl[] prepareToCopyControls = dragDataObject.Controls;
                // When copying with snap lines on, the primary control is left out of the controls
                // handed to the snapping helper; a move passes all dragged controls.
                if (e.Effect == DragDropEffects.Copy && RootReport.SnappingMode.HasFlag(SnappingMode.SnapLines))
                    prepareToCopyControls = prepareToCopyControls.Exclude(dragDataObject.PrimaryControl);
                PointF newLocationViewSnapped = SnappingHelper.IsSnappingAllowed ? SnappingHelper.SnapRectLocation(newLocation, targetControl.Band, dragDataObject.PrimaryControl, prepareToCopyControls, Host) : newLocation;
                // The first rectangle belongs to the primary control. It is offset to the snapped
                // view location and converted to screen coordinates, and its location then shifts
                // every rectangle. For example, a screen location of (110,220) turns a rectangle
                // at (5,0) into one at (115,220).
                RectangleF newPrimaryScreenRect = BandViewSvc.ControlViewToScreen(RectHelper.OffsetRectF(dragDataObject.ControlRects[0], newLocationViewSnapped), targetControl.Band);
                RectangleF[] newRects = Array.ConvertAll(dragDataObject.ControlRects, rect => RectHelper.OffsetRectF(rect, newPrimaryScreenRect.Location));
                DropControls(targetControl, dragDataObject.Controls, newRects);
            } finally {
                // Runs even on early return or failure, so the next drag does not reuse stale
                // data.
                dragDataObject = null;
            }
        }
        public override void HandleDragLeave(object sender, EventArgs e) {
            base.HandleDragLeave(sender, e);
            dragDataObject = null;
        }
        protected override PointF EvalBandPoint(DragEventArgs e, Band band) {
            PointF mousePos = BandViewSvc.ScreenToControlView(new Point(e.X, e.Y), band);
            // Subtracting the grab offset recorded at drag start turns the mouse point into the
            // primary control's top-left corner in band view coordinates.
            return dragDataObject.SubtractStartOffset(mousePos);
        }
        void DropControls(XRControl parent, XRControl[] controls, RectangleF[] controlScreenRects) {
            if(controls.Length == 0)
                return;
            // ShouldCopy is read again at drop time, so the key state when the mouse is released
            // decides between copy and move.
            if(ShouldCopy)
                CopySelectedControls(parent, controls, controlScreenRects);
            else {
                // The undo entry names the control when only one is moved, otherwise it gives the
                // count, for example "Move 3 component(s)".
                string description = controls.Length == 1 ? string.Format("Move {0}", controls[0].Site.Name) : string.Format("Move {0} component(s)", controls.Length);
                DesignerTransaction tran = Host.CreateTransaction(description);
                try {
                    DoMoveControls(parent, controls, controlScreenRects);
                    tran.Commit();
                } catch {
                    tran.Cancel();
                }
            }
        }
        void CopySelectedControls(XRControl parent, XRControl[] controls, RectangleF[] controlScreenRects) {
            DesignerTransaction tran = Host.CreateTransaction("Create component(s)");
            try {
                // Copying reuses the standard Copy and Paste commands. The dragged controls are
                // copied, the target parent is selected as the paste destination, and the pasted
                // controls become the new selection.
                ReportDesigner.SelectComponents(controls);
                ((IMenuCommandService)MenuCommandService).GlobalInvoke(StandardCommands.Copy);
                ReportDesigner.SelectComponents(new[] { parent });
                ((IMenuCommandService)MenuCommandService).GlobalInvoke(StandardCommands.Paste);
                // Only pasted controls that have a parent are moved; they are paired with the
                // dragged rectangles by index.
                XRControl[] pastedControls = ReportDesigner.GetSelectedComponents().OfType<XRControl>().Where(x => x.Parent != null).ToArray();
                if(pastedControls.Length != 0)
                    DoMoveControls(parent, pastedControls, controlScreenRects);
                tran.Commit();
            } catch {
                tran.Cancel();
            }
        }
        void DoMoveControls(XRControl parent, XRControl[] controls, RectangleF[] controlScreenRects) {
            for(int i = 0; i < controls.Length; i++)
                DoMoveControl(parent, controls[i], controlScreenRects[i]);
        }
        void DoMoveControl(XRControl parent, XRControl control, RectangleF controlScreenRect) {
            // The old parent's layout is suspended only when the parent changes, and the finally
            // block resumes it even on an early return.
            XRControl removedFrom = control.Parent != parent ? control.Parent : null;
            try {
                if(removedFrom != null)
                    removedFrom.SuspendLayout();
                // When the lock service forbids reparenting, the control stays where it is.
                if(!LockService.GetInstance(Host).CanChangeControlParent(control, parent))
                    return;
                XRControlDesigner designer = Host.GetDesigner(control) as XRControlDesigner;
                if(designer != null)
                    designer.MoveControl(parent, controlScreenRect);
            } finally {
                if(removedFrom != null)
                    removedFrom.ResumeLayout();
            }
        }
    }
}
