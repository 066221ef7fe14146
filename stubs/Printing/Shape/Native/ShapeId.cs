/*
 * Stand-in for the printing library's kinds of shape.
 */
namespace DevExpress.XtraPrinting.Shape.Native {
	public enum ShapeId {
		Rectangle,
		Ellipse,
		Line,
		Arrow,
		Star,
		Polygon,
		Cross,
		Bracket,
		Brace
	}
}
