/*
 * Stand-in part of the printing layer's DPI constants: the units of a graphics unit per inch.
 */
using System.Drawing;

namespace DevExpress.XtraPrinting {
	public static partial class GraphicsDpi {
		public static float UnitToDpi(GraphicsUnit unit) {
			switch(unit) {
				case GraphicsUnit.Inch:
					return 1f;
				case GraphicsUnit.Millimeter:
					return 25.4f;
				case GraphicsUnit.Point:
					return 72f;
				case GraphicsUnit.Document:
					return Document;
				case GraphicsUnit.Display:
					return 75f;
				default:
					return Pixel;
			}
		}
	}
}
