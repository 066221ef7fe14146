/*
 * Stand-in for the printing library's shape drawn turned by an angle.
 */
namespace DevExpress.XtraPrinting.Shape.Native {
	public partial class RotatedShape : ShapeBase {
		public RotatedShape(ShapeId shapeId) : base(shapeId) {
		}
		public int Angle { get; set; }
	}
}
