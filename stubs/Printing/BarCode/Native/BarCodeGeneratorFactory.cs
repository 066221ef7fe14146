/*
 * Stand-in for the printing library's factory that makes the generator of a symbology.
 */
namespace DevExpress.XtraPrinting.BarCode.Native {
	public static partial class BarCodeGeneratorFactory {
		public static BarCodeGeneratorBase Create(BarCodeSymbology symbology) {
			return new BarCodeGeneratorBase(symbology);
		}
	}
}
