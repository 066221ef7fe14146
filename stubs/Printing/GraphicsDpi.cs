/*
 * Stand-in for the printing layer's DPI constants of the units that sizes are measured in.
 */
namespace DevExpress.XtraPrinting {
	public static partial class GraphicsDpi {
		public const float Pixel = 96f;
		public const float HundredthsOfAnInch = 100f;
		public const float Document = 300f;
	}
}
