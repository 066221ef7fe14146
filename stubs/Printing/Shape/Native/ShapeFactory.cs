/*
 * Stand-in for the printing library's factory of shapes by kind.
 */
namespace DevExpress.XtraPrinting.Shape.Native {
	public static partial class ShapeFactory {
		public static RotatedShape Create(ShapeId shapeId) {
			return new RotatedShape(shapeId);
		}
	}
}
