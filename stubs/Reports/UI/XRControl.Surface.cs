/*
 * Stand-in for the reporting engine's report control, the parts the design surface reads: the
 * control's designer, its units, whether it takes a child, layout suspension, disposal, the
 * control a selection stands for, and a band's coordinates seen from the control.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI {
	[Designer("DevExpress.XtraReports.Design.XRControlDesigner, Designer", typeof(IDesigner))]
	public partial class XRControl {
		int layoutSuspended;
		bool isDisposed;
		[Browsable(false)]
		public bool IsDisposed { get { return isDisposed; } }
		[Browsable(false)]
		public virtual XRControl RealControl { get { return this; } }
		protected override void Dispose(bool disposing) {
			if(disposing)
				Parent = null;
			isDisposed = true;
			base.Dispose(disposing);
		}
		[Browsable(false)]
		public virtual float Dpi { get; set; } = GraphicsDpi.HundredthsOfAnInch;
		[Browsable(false)]
		public bool IsLayoutSuspended { get { return layoutSuspended > 0; } }
		public virtual bool CanAddComponent(IComponent component) {
			XRControl control = component as XRControl;
			if(control == null || control == this || control is Band)
				return false;
			for(XRControl parent = this; parent != null; parent = parent.Parent)
				if(parent == control)
					return false;
			return true;
		}
		public RectangleF RectangleFFromBand(RectangleF rect) {
			for(XRControl control = this; control != null && !(control is Band); control = control.Parent)
				rect.Offset(-control.LeftF, -control.TopF);
			return rect;
		}
		public void SuspendLayout() {
			layoutSuspended++;
		}
		public void ResumeLayout() {
			if(layoutSuspended > 0)
				layoutSuspended--;
		}
	}
}
