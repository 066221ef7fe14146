/*
 * Handles dragging a style or formatting rule component from the report explorer onto report
 * controls. On drag enter the dragged component is read from the data object and handed to the
 * position finder; drag over and drop both ask the finder for a position under the mouse. Drag
 * over shows a copy effect and the position's action info, or resets the UI when there is no
 * position. Give feedback picks the cursor from the current effect, and drop runs the assign-style
 * or assign-rule command for the found target, then clears the stored component.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using DevExpress.XtraReports.Design.Commands;
using DevExpress.XtraReports.Design.DragDrop;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design
{
    public class FormattingComponentDragHandler : DragHandlerBase
    {
        private IComponent  component;
        private FormattingComponentPositionFinder positionFinder;

        public FormattingComponentDragHandler(IDesignerHost host) : base(host)
        {
            this.positionFinder = new FormattingComponentPositionFinder(host);
        }

        #region DragDrop event handlers

        public override void HandleDragEnter(object sender, DragEventArgs e)
        {
            // The component is kept for the whole drag and is read again on drop, where it is
            // cleared.
            this.component = this.GetComponent(e.Data);
            this.positionFinder.Init(this.component);
        }
        protected virtual IComponent GetComponent(IDataObject data)
        {
            // Yields null when the data under this format is not an IComponent.
            return data.GetData("XR_ReportExplorerData") as IComponent;
        }
        public override void HandleDragOver(object sender, DragEventArgs e)
        {
            PositionBase position = this.positionFinder.GetPositionByPoint(e.GetMousePosition());
            // A null position means no valid target is under the pointer, so the effect and drawn
            // hints are reset.
            if(position == null)
            {
                ResetUI(e);
                return;
            }
            e.Effect = DragDropEffects.Copy; 
            DrawActionInfo(position.ActionInfo);

        }
        public override void HandleGiveFeedback(object sender, GiveFeedbackEventArgs e)
        {
            base.HandleGiveFeedback(sender, e);
            // None shows the "No" cursor, Copy shows the formatting-assignment cursor, and any
            // other effect falls back to default cursors.
            if(e.Effect == DragDropEffects.None)
            {
                Cursor.Current = Cursors.No;
                e.UseDefaultCursors = false;
                return;
            }
            if (e.Effect == DragDropEffects.Copy)
            {
                Cursor.Current = XRCursors.CanAssignFormattingComponentCursor;
                e.UseDefaultCursors = false;
            }
            else
                e.UseDefaultCursors = true;
        }

        public override void HandleDragDrop(object sender, DragEventArgs e)
        {
            base.HandleDragDrop(sender, e);
            try
            {
                // The position is looked up again at the drop point instead of reusing the last
                // drag-over result.
                PositionBase position = this.positionFinder.GetPositionByPoint(e.GetMousePosition());
                if(position == null)
                    return;
                // An XRControlStyle is assigned as a style, and any other component as a rule; the
                // command gets the target control and the component.
                CommandID commandID = this.component is XRControlStyle ? ReportExplorerCommands.AssignStyleToXRControl : ReportExplorerCommands.AssignRuleToXRControl;
                MenuCommandService.GlobalInvoke(commandID,
                    new object[] { position.TargetControl, this.component});
            }
            finally
            {
                // Runs even when there is no target or the command throws, so a stale component
                // never carries into the next drag.
                this.component = null;
            }
        }
        #endregion
    }
}
