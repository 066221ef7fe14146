/*
 * Stand-in for the printing library's bar code generator: the symbology a bar code draws with.
 */
using DevExpress.XtraPrinting.BarCode.Native;

namespace DevExpress.XtraPrinting.BarCode {
	public partial class BarCodeGeneratorBase {
		public BarCodeGeneratorBase(BarCodeSymbology symbologyCode) {
			SymbologyCode = symbologyCode;
		}
		public BarCodeSymbology SymbologyCode { get; }
	}
}
