/*
 * Stand-in for the printing library's shape kinds.
 */
namespace DevExpress.XtraPrinting.Shape.Native {
	public enum ShapeId {
		Rectangle,
		Ellipse,
		Line,
		Arrow,
		Polygon,
		Star,
		Cross,
		Bracket,
		Brace
	}
}
