/*
 * Stand-in for the printing library's application-wide settings: whether items use the default
 * vector images (on unless a program turns it off).
 */
namespace DevExpress.XtraPrinting.Native {
	public static partial class ActualSettingProvider {
		public static bool AllowDefaultSvgImages { get; set; } = true;
		public static bool GetAllowDefaultSvgImages() {
			return AllowDefaultSvgImages;
		}
	}
}
