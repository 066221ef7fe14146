/*
 * Stand-in for the reporting engine's anchor manager: after a container's size changed, it moves
 * or stretches each control the container holds by its anchoring, for the controls it may change.
 */
using System.Drawing;

namespace DevExpress.XtraReports.UI {
	public partial class AnchorManager {
		public void Anchor(XRControl container, SizeF oldSize) {
			float dx = container.WidthF - oldSize.Width;
			float dy = container.HeightF - oldSize.Height;
			foreach(XRControl control in container.Controls) {
				if(!CanChangeControl(control))
					continue;
				if(control.AnchorVertical == VerticalAnchorStyles.Bottom)
					control.TopF += dy;
				else if(control.AnchorVertical == VerticalAnchorStyles.Both)
					control.HeightF += dy;
				if(control.AnchorHorizontal == HorizontalAnchorStyles.Right)
					control.LeftF += dx;
				else if(control.AnchorHorizontal == HorizontalAnchorStyles.Both)
					control.WidthF += dx;
			}
		}
		protected virtual bool CanChangeControl(XRControl control) {
			return true;
		}
	}
}
