/*
 * Finds the controls that can accept a dragged style or formatting rule. Init stores the
 * component, and each visited control that passes the matching assignment helper check yields a
 * position covering its bounds. Any other component type yields no positions.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using DevExpress.XtraReports.Design.View;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design.DragDrop {
    internal class FormattingComponentPositionFinder : CachedPositionFinder<PositionBase> {
        IComponent FormattingComponent { get; set; }
        public FormattingComponentPositionFinder(IDesignerHost host)
            : base(host) {
        }
        /// <summary>
        /// Drops are invalid until Init stores a non-null component.
        /// </summary>
        protected override bool IsValidDataObject { get { return FormattingComponent != null; } }
        bool IsValidDropTarget(XRControl control) {
            if(FormattingComponent is XRControlStyle)
                return FormattingComponentAssignmentHelper.CanAssignStyle(control);
            if(FormattingComponent is FormattingRule)
                return FormattingComponentAssignmentHelper.CanAssignRule(control);
            return false;
        }
        public void Init(IComponent formattingComponent) {
            FormattingComponent = formattingComponent;
        }
        protected override void FillPositionCore(XRControl control, RectangleF bounds, BandViewInfo viewInfo, List<PositionBase> positions) {
            if(IsValidDropTarget(control))
                positions.Add(new PositionBase(control, bounds));
        }
    }
}
