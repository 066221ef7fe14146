/*
 * Designer of a report control: moves the control to a new parent and bounds given in screen
 * pixels, and tells whether a control can be rotated.
 */
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	[MouseTarget(typeof(MouseTargets.ControlMouseTarget))]
	public partial class XRControlDesigner : XRControlDesignerBase {
		public static bool IsControlRotatable(XRControl control, IDesignerHost host) {
			return TypeDescriptor.GetProperties(control)["Angle"] != null;
		}
		protected IComponentChangeService ChangeService { get { return GetService(typeof(IComponentChangeService)) as IComponentChangeService; } }
		protected IBandViewInfoService BandViewSvc { get { return GetService(typeof(IBandViewInfoService)) as IBandViewInfoService; } }
		public virtual void SetBounds(RectangleF rect) {
			RaiseComponentChanging(ChangeService, XRControl, nameof(XRControl.BoundsF));
			RectangleF oldBounds = XRControl.BoundsF;
			XRControl.BoundsF = rect;
			RaiseComponentChanged(ChangeService, XRControl, TypeDescriptor.GetProperties(XRControl)[nameof(XRControl.BoundsF)], oldBounds, rect);
		}
		public void MoveControl(XRControl parent, RectangleF screenRect) {
			RectangleF bounds = BandViewSvc.ScreenToControl(screenRect, parent);
			XRControl oldParent = XRControl.Parent;
			if(oldParent != parent) {
				RaiseComponentChanging(ChangeService, oldParent, nameof(XRControl.Controls));
				RaiseComponentChanging(ChangeService, parent, nameof(XRControl.Controls));
				oldParent.Controls.Remove(XRControl);
				parent.Controls.Add(XRControl);
				RaiseComponentChanged(ChangeService, oldParent, TypeDescriptor.GetProperties(oldParent)[nameof(XRControl.Controls)], null, null);
				RaiseComponentChanged(ChangeService, parent, TypeDescriptor.GetProperties(parent)[nameof(XRControl.Controls)], null, null);
			}
			SetBounds(bounds);
		}
	}
}
