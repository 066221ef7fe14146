/*
 * Stand-in for the printing library's list of bar code symbologies.
 */
namespace DevExpress.XtraPrinting.BarCode.Native {
	public enum BarCodeSymbology {
		Code128,
		Code39,
		EAN13,
		QRCode
	}
}
