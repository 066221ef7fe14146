/*
 * Handles dragging controls onto a report design surface and placing them on drop. Handlers
 * derived from TbxItemDragHandlerBase build preview controls on drag enter. On each drag over, a
 * position finder picks the target container for them. On drop, the base class computes a base
 * point and rectangles relative to the first control. PureControlDragHandler and
 * FileControlDragHandler pass these to ControlDropHelper, which adds and moves the controls inside
 * one designer transaction, while TbxItemDragHandler sends the drop through the report designer's
 * ToolPicked. TbxComponentDragHandler builds no previews; it only reports whether a drop is
 * allowed and calls ToolPicked.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel.Design;
using DevExpress.XtraReports.Design.Snapping;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Serialization;
using DevExpress.XtraPrinting.Native;

namespace DevExpress.XtraReports.Design {
    /// <summary>
    /// Places a fixed set of controls into a container on drop; the controls array and the relative
    /// rectangles later passed to DropControls are matched by index.
    /// </summary>
    class ControlDropHelper {
        IDesignerHost host;
        XRControl[] controls;
        /// <summary>
        /// Raised inside the transaction after all controls are placed and before Commit, so work
        /// done by handlers belongs to the same transaction.
        /// </summary>
        public event Action PostProcessDrop;
        public ControlDropHelper(IDesignerHost host, XRControl[] controls) {
            this.host = host;
            this.controls = controls;
        }
        public void DropControls(XRControl container, PointF basePoint, RectangleF[] relRects, bool initiailzeNewComponents) {
            // One transaction groups every add and move; if an exception escapes before Commit,
            // disposing the uncommitted transaction cancels it.
            using (DesignerTransaction transaction = host.CreateTransaction("Add {0} object")) {
                try {
                    DropControlsCore(container, basePoint, relRects, initiailzeNewComponents);
                    if(PostProcessDrop != null)
                        PostProcessDrop();
                    transaction.Commit();
                } catch(Exception e) {
                    // The exception is only traced and not rethrown, so callers carry on as if the
                    // drop had finished.
                    DevExpress.XtraPrinting.Tracer.TraceError("DXperience.Reporting", e);
                }
            }
        }
        void DropControlsCore(XRControl container, PointF basePoint, RectangleF[] relRects, bool initiailzeNewComponents) {
            try {
                // Layout stays suspended while controls are moved one by one; the finally block
                // resumes it even when a move throws.
                container.SuspendLayout();
                IBandViewInfoService bandViewInfoService = host.GetService<IBandViewInfoService>();
                for (int i = 0; i < controls.Length; i++) {
                    XRControl control = controls[i];
                    // Controls without a site are not yet on the design surface, so they are added
                    // to the host's container first; already sited controls are only moved.
                    if(control.Site == null)
                        host.AddToContainer(control, control.Name, initiailzeNewComponents);
                    // relRects must hold at least as many entries as controls, or this indexing
                    // throws.
                    RectangleF relRect = relRects[i];
                    // Shifts the relative rectangle by the drop point, e.g. relRect (10, 5, 50,
                    // 20) with basePoint (100, 40) gives (110, 45, 50, 20) in the band's
                    // control-view coordinates.
                    RectangleF contolViewRect = RectFBase.Offset(relRect, basePoint.X, basePoint.Y);
                    // MoveControl is given screen coordinates, so the view rectangle is converted
                    // relative to the container's band.
                    RectangleF screenRect = bandViewInfoService.ControlViewToScreen(contolViewRect, container.Band);
                    DoMoveControl(container, control, screenRect);
                    ControlsHelper.ProcessControl(control, host);
                }
            } finally {
                container.ResumeLayout();
            }
            // Runs after layout resumes so the band recomputes its bounds from its new content.
            if(container is Band)
                ((Band)container).UpdateBoundsOnChangeContent();
        }
        void DoMoveControl(XRControl parent, XRControl control, RectangleF controlScreenRect) {
            // A control whose designer is not an XRControlDesigner is left where it is.
            XRControlDesigner designer = host.GetDesigner(control) as XRControlDesigner;
            if (designer != null) {
                designer.MoveControl(parent, controlScreenRect);
            }
        }
    }
    /// <summary>
    /// Handles a drag whose data carries an existing XRControl under the "XR_ReportExplorerData"
    /// format, reporting a Move effect instead of Copy.
    /// </summary>
    class PureControlDragHandler : TbxItemDragHandlerBase {
        public PureControlDragHandler(IDesignerHost host)
            : base(host, System.Windows.Forms.DragDropEffects.Move) {
        }
        protected override XRControl[] CreateControls(System.Windows.Forms.IDataObject data) {
            // With no control in the data, CreateControls returns null and the base handler has no
            // Controls for this drag.
            XRControl control = (data != null ? data.GetData("XR_ReportExplorerData") : null) as XRControl;
            if(control != null) {
                // Only the size is snapped here; location snapping happens separately in
                // HandleDragDrop.
                if(SnapToGrid)
                    control.SizeF = GetSnappedToGridSize(control.SizeF);
                return new XRControl[] { control };
            }
            return null;
        }
        protected override void AddControlsOnDrop(XRControl container, System.Drawing.PointF basePoint, System.Drawing.RectangleF[] relRects) {
            ControlDropHelper controlDropHelper = new ControlDropHelper(Host, Controls);
            controlDropHelper.DropControls(container, basePoint, relRects, true);
            this.ReportDesigner.SelectComponents(Controls);
        }
    }
    class FileControlDragHandler : TbxItemDragHandlerBase {
        /// <summary>
        /// The same helper instance creates the control on drag enter and initializes it after the
        /// drop, so it lives as long as the handler.
        /// </summary>
        readonly ClipboardHelper cbHelper = new ClipboardHelper();
        public FileControlDragHandler(IDesignerHost host)
            : base(host) {
        }
        protected override XRControl[] CreateControls(System.Windows.Forms.IDataObject data) {
            XRControl control;
            if(data != null && cbHelper.TryCreateControl(data, out control)) {
                if(SnapToGrid)
                    control.SizeF = GetSnappedToGridSize(control.SizeF);
                return new XRControl[] { control };
            }
            return null;
        }
        protected override void AddControlsOnDrop(XRControl container, System.Drawing.PointF basePoint, System.Drawing.RectangleF[] relRects) {
            ControlDropHelper controlDropHelper = new ControlDropHelper(Host, Controls);
            // Initialization runs inside the drop transaction, after the control is sited and
            // moved, and touches only the first control because CreateControls makes exactly one.
            controlDropHelper.PostProcessDrop += () => cbHelper.Initialize(Controls[0]);
            controlDropHelper.DropControls(container, basePoint, relRects, true);
            this.ReportDesigner.SelectComponents(Controls);
        }
    }

    /// <summary>
    /// Drag handler for toolbox items without a preview control: it only signals whether the drop
    /// is allowed and, on drop, asks the root report designer to create the tool.
    /// </summary>
    class TbxComponentDragHandler : IDragHandler {
        System.Drawing.Design.ToolboxItem tbxItem;
        IDesignerHost host;
        bool canChangeComponent;
        public TbxComponentDragHandler(IDesignerHost host, System.Drawing.Design.ToolboxItem tbxItem) {
            this.host = host;
            this.tbxItem = tbxItem;
            // The lock state is read once at construction, so a change to it during the drag is
            // not seen.
            this.canChangeComponent = LockService.GetInstance(host).CanChangeComponent(host.RootComponent);
        }
        void IDragHandler.HandleDragEnter(object sender, System.Windows.Forms.DragEventArgs e) {
            UpdateDragEffect(e);
        }
        void IDragHandler.HandleDragOver(object sender, System.Windows.Forms.DragEventArgs e) {
            UpdateDragEffect(e);
        }
        void IDragHandler.HandleDragDrop(object sender, System.Windows.Forms.DragEventArgs e) {
            // The drop is ignored if the root designer is not a ReportDesignerBase; unlike
            // TbxItemDragHandler, no drop bounds are supplied.
            ReportDesignerBase reportDesigner = host.GetDesigner(host.RootComponent) as ReportDesignerBase;
            if(reportDesigner != null)
                reportDesigner.ToolPicked(tbxItem);
        }
        void UpdateDragEffect(System.Windows.Forms.DragEventArgs e) {
            // Copy when the root component may change, otherwise None so the drop is refused.
            e.Effect = canChangeComponent ? System.Windows.Forms.DragDropEffects.Copy : System.Windows.Forms.DragDropEffects.None;
        }
        void IDragHandler.HandleDragLeave(object sender, EventArgs e) { }
        void IDragHandler.HandleGiveFeedback(object sender, System.Windows.Forms.GiveFeedbackEventArgs e) { }
    }
    /// <summary>
    /// Shows a preview control while dragging a toolbox item, but on drop creates the real
    /// component through ToolPicked.
    /// </summary>
    public class TbxItemDragHandler : TbxItemDragHandlerBase {
        /// <summary>
        /// Set on drag enter from the drag data and cleared after a drop or on leave, so a stale
        /// item is not dropped later.
        /// </summary>
        System.Drawing.Design.ToolboxItem tbxItem = null;

        /// <summary>
        /// Turns on table resizing in UpdateDragControls for this handler.
        /// </summary>
        protected override bool NeedUpdateDragControls { get { return true; } }
        public TbxItemDragHandler(IDesignerHost host)
            : base(host) {
        }
        protected override XRControl[] CreateControls(System.Windows.Forms.IDataObject data) {
            XRControl control = null;
            tbxItem = data.GetToolboxItem(Host);
            if(tbxItem != null) {
                Type compType = DevExpress.XtraReports.UserDesigner.Native.XRToolboxService.GetComponentType(tbxItem);
                object obj = null;
                try {
                    // If the type fails to construct, the exception is discarded, obj stays null
                    // and no preview is made.
                    obj = Activator.CreateInstance(compType);
                } catch { }
                if(obj is XRControl) {
                    control = (XRControl)obj;
                }
                // WinForms controls are wrapped in a WinControlContainer so the preview is still
                // an XRControl.
                if(obj is System.Windows.Forms.Control) {
                    control = new DevExpress.XtraReports.UI.WinControlContainer() { WinControl = (System.Windows.Forms.Control)obj };
                }
                if(control != null) {
                    // Brings the new control to the report's DPI before its size is snapped or
                    // measured.
                    control.SyncDpi(RootReport.Dpi);
                    if(SnapToGrid)
                        control.SizeF = GetSnappedToGridSize(control.SizeF);
                }
            }

            if(control != null)
                return new XRControl[] { control };
            return null;
        }
        protected override void AddControlsOnDrop(XRControl container, System.Drawing.PointF basePoint, System.Drawing.RectangleF[] relRects) {
            // Only the first rectangle's size is used; its location comes from basePoint, the
            // centred and possibly snapped drop point.
            if(tbxItem == null) return;
            RectangleF screenRect = BandViewSvc.ControlViewToScreen(new RectangleF(basePoint, relRects[0].Size), container.Band);
            // The preview controls in Controls are not added here; ToolPicked is given only the
            // toolbox item.
            DoToolPicked(tbxItem, screenRect);
            tbxItem = null;
        }
        public override void HandleDragLeave(object sender, EventArgs e) {
            base.HandleDragLeave(sender, e);
            tbxItem = null;
        }
        /// <summary>
        /// DragBounds holds the drop bounds only while ToolPicked runs and is reset to empty
        /// afterwards, which the empty check in HandleDragDrop relies on for the next drop.
        /// </summary>
        protected void DoToolPicked(System.Drawing.Design.ToolboxItem tbxItem, RectangleF dropBounds) {
            CapturePaintService capturePaintSvc = Host.GetService(typeof(CapturePaintService)) as CapturePaintService;
            capturePaintSvc.DragBounds = dropBounds;
            this.ReportDesigner.ToolPicked(tbxItem);
            capturePaintSvc.DragBounds = Rectangle.Empty;
        }
    }
    /// <summary>
    /// Base for handlers that drag preview controls: subclasses supply CreateControls and
    /// AddControlsOnDrop, while this class finds the target, draws feedback and computes drop
    /// geometry.
    /// </summary>
    public abstract class TbxItemDragHandlerBase : DragHandlerBase {
        /// <summary>
        /// Maps a mouse point to a target container and action info; it is reinitialized with the
        /// preview controls on every drag enter.
        /// </summary>
        Design.DragDrop.TbxItemPositionFinder positionFinder;
        /// <summary>
        /// Effect reported while over a valid position; Copy unless a subclass passes another.
        /// </summary>
        System.Windows.Forms.DragDropEffects effect;

        /// <summary>
        /// Preview controls for the current drag; null before drag enter and after a drop or leave.
        /// Index 0 anchors the relative rectangles and the centring of the drop point.
        /// </summary>
        protected XRControl[] Controls { get; private set; }
        protected virtual bool NeedUpdateDragControls { get { return false; } }
        public TbxItemDragHandlerBase(IDesignerHost host)
            : this(host, System.Windows.Forms.DragDropEffects.Copy) {
        }
        protected TbxItemDragHandlerBase(IDesignerHost host, System.Windows.Forms.DragDropEffects effect)
            : base(host) {
            this.effect = effect;
            // Created through a virtual call in the constructor, so an override runs before the
            // subclass constructor body.
            positionFinder = CreatePositionFinder(host);
        }
        protected virtual Design.DragDrop.TbxItemPositionFinder CreatePositionFinder(IDesignerHost host) {
            return new Design.DragDrop.TbxItemPositionFinder(host);
        }
        public override void HandleDragEnter(object sender, System.Windows.Forms.DragEventArgs e) {
            base.HandleDragEnter(sender, e);
            // CreateControls may return null when the data holds nothing usable.
            Controls = CreateControls(e.Data);
            positionFinder.Init(Controls);
        }
        public override void HandleDragOver(object sender, System.Windows.Forms.DragEventArgs e) {
            Design.DragDrop.PositionBase position = positionFinder.GetPositionByPoint(e.GetMousePosition());
            // No valid target: the UI is reset and nothing else is computed for this move.
            if(position == null) {
                ResetUI(e);
                return;
            }
            e.Effect = this.effect;
            DrawActionInfo(position.ActionInfo);
            XRControl container = position.TargetControl;
            // Resizing comes before measuring so the preview matches the container, e.g. a table
            // over a vertical band gets the vertical table size.
            UpdateDragControls(Controls, container);
            RectangleF[] rects = GetControlRects(Controls, ZoomService.GetInstance(Host));
            HandleDragOverCore(e, container, Controls[0], Controls, GetRelativeRects(rects[0], rects));
        }
        static RectangleF[] GetControlRects(IList<XRControl> controls, ZoomService zoomService) {
            RectangleF[] rects = new RectangleF[controls.Count];
            for(int i = 0; i < controls.Count; i++)
                rects[i] = zoomService.ToScaledPixels(controls[i].BoundsF, controls[i].Dpi);
            return rects;
        }
        /// <summary>
        /// E.g. rects (40, 30, 80, 20) and (60, 50, 80, 20), with the first as base, give (0, 0,
        /// 80, 20) and (20, 20, 80, 20); the base rect always becomes (0, 0).
        /// </summary>
        static RectangleF[] GetRelativeRects(RectangleF baseRect, RectangleF[] rects) {
            RectangleF[] relRects = new RectangleF[rects.Length];
            for(int i = 0; i < rects.Length; i++) {
                RectangleF rect = rects[i];
                rect.Offset(-baseRect.X, -baseRect.Y);
                relRects[i] = rect;
            }
            return relRects;
        }
        void UpdateDragControls(XRControl[] controls, XRControl container) {
            if(NeedUpdateDragControls) {
                foreach(XRControl control in controls) {
                    XRTable table = control as XRTable;
                    if(table != null) {
                        SizeF newSize = VerticalBandDesigner.IsParentVertical(container) ?
                            XRTableDesigner.GetVerticalTableSize() :
                            Native.DefaultSizes.Table;
                        // Default sizes are in 100-dpi units and are converted to the report's
                        // DPI, e.g. 200 becomes 600 in a 300-dpi report; snapping applies to the
                        // converted size.
                        table.SizeF = XtraPrinting.GraphicsUnitConverter.Convert(newSize, 100f, RootReport.Dpi);
                        if(SnapToGrid)
                            table.SizeF = GetSnappedToGridSize(table.SizeF);
                    }
                }
            }
        }
        public override void HandleDragDrop(object sender, System.Windows.Forms.DragEventArgs e) {
            base.HandleDragDrop(sender, e);
            // The position is looked up again at the drop point rather than kept from the last
            // drag over.
            DevExpress.XtraReports.Design.DragDrop.PositionBase position = positionFinder.GetPositionByPoint(e.GetMousePosition());
            if(position == null)
                return;
            try {
                XRControl container = position.TargetControl;
                this.ReportDesigner.SelectComponents(new object[] { container });
                // The result is where the first control's top-left corner goes, in control-view
                // coordinates of the band.
                PointF relPoint = EvalBandPoint(e, container.Band);
                // Snapping moves only the location, measured with the first control and the whole
                // group.
                if(SnappingHelper.IsSnappingAllowed)
                    relPoint = SnappingHelper.SnapRectLocation(relPoint, container.Band, Controls[0], Controls, Host);
                RectangleF[] rects = GetControlRects(Controls, ZoomService.GetInstance(Host));
                RectangleF[] relRects = GetRelativeRects(rects[0], rects);
                CapturePaintService capturePaintSvc = Host.GetService(typeof(CapturePaintService)) as CapturePaintService;
                // DragBounds must be empty when a drop starts; otherwise the drop throws, and the
                // finally block still clears Controls.
                if(!capturePaintSvc.DragBounds.IsEmpty)
                    throw new Exception("capturePaintSvc in tbx handler");
                capturePaintSvc.DragBounds = Rectangle.Empty;
                AddControlsOnDrop(container, relPoint, relRects);
            } finally {
                // Runs after every drop that found a position, including one that throws.
                Controls = null;
            }
        }
        public override void HandleDragLeave(object sender, EventArgs e) {
            base.HandleDragLeave(sender, e);
            Controls = null;
        }
        /// <summary>
        /// Centres the first control on the cursor: a cursor at view point (200, 100) with a
        /// control screen size of (80, 40) gives (160, 80).
        /// </summary>
        protected override PointF EvalBandPoint(System.Windows.Forms.DragEventArgs e, Band band) {
            PointF p = BandViewSvc.ScreenToControlView(new Point(e.X, e.Y), band);
            SizeF size = GetControlScreenSize(Controls[0]);
            return new PointF(p.X - size.Width / 2, p.Y - size.Height / 2);
        }
        /// <summary>
        /// Returns the preview controls for the drag data, or null when none can be built.
        /// </summary>
        protected abstract XRControl[] CreateControls(System.Windows.Forms.IDataObject data);
        /// <summary>
        /// basePoint is in the band's control-view coordinates, and relRects match Controls by
        /// index, with the first at (0, 0).
        /// </summary>
        protected abstract void AddControlsOnDrop(XRControl container, PointF basePoint, RectangleF[] relRects);
    }
}
