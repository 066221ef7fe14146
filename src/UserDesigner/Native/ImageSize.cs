/*
 * Icon sizes of 16, 24 and 32.
 */
namespace DevExpress.XtraReports.UserDesigner.Native {
	public enum ImageSize { Size16, Size24, Size32 }
}
