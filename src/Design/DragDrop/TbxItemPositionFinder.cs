/*
 * Offers a toolbox-item drop position over each control that IsValidMoveTarget accepts, covering
 * that control's whole bounds.
 */
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Drawing;
using DevExpress.XtraReports.Design.View;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design.DragDrop {
	public class TbxItemPositionFinder : ControlPositionFinderBase<PositionBase> {
		public TbxItemPositionFinder(IDesignerHost host) : base(host) { }
		protected override void FillDropPosition(XRControl control, RectangleF bounds, List<PositionBase> positions) {
			if(IsValidMoveTarget(control))
				positions.Add(new PositionBase(control, bounds));
		}
	}
}
