/*
 * Stand-in for the reporting engine's shape control: the shape it draws and whether the shape
 * stretches to the control's bounds.
 */
using System.ComponentModel;
using System.Drawing.Design;
using DevExpress.XtraPrinting.Shape.Native;
using DevExpress.XtraPrinting.Shape;

namespace DevExpress.XtraReports.UI {
	[Designer("DevExpress.XtraReports.Design.XRShapeDesigner, Designer")]
	[ToolboxItem(true)]
	public partial class XRShape : XRControl {
		[Editor("DevExpress.XtraReports.Design.RotatedShapeEditor, Designer", typeof(UITypeEditor))]
		public ShapeBase Shape { get; set; } = ShapeFactory.Create(ShapeId.Ellipse);
		public bool Stretch { get; set; }
	}
}
