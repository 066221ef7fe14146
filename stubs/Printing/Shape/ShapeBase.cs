/*
 * Stand-in for the printing library's shape: the kind of figure a shape control draws.
 */
using DevExpress.XtraPrinting.Shape.Native;

namespace DevExpress.XtraPrinting.Shape {
	public partial class ShapeBase {
		public ShapeBase(ShapeId shapeId) {
			ShapeId = shapeId;
		}
		public ShapeId ShapeId { get; }
	}
}
