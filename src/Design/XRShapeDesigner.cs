/*
 * Designer of a shape control: it gives the shape a new figure kept at the angle the old one was
 * turned by.
 */
using DevExpress.XtraPrinting.Shape.Native;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	public partial class XRShapeDesigner : XRControlDesignerBase {
		XRShape Shape { get { return (XRShape)Component; } }
		public RotatedShape RotatedShape {
			get { return Shape.Shape as RotatedShape; }
			set {
				RotatedShape old = RotatedShape;
				if(old != null && value != null)
					value.Angle = old.Angle;
				Shape.Shape = value;
			}
		}
	}
}
