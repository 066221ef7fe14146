/*
 * Stand-in for the printing library's effective settings: vector icons unless the application
 * turns them off.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace DevExpress.XtraPrinting.Native {
	public static partial class ActualSettingProvider {
		public static bool GetAllowDefaultSvgImages() {
			return WindowsFormsSettings.AllowDefaultSvgImages != DefaultBoolean.False;
		}
	}
}
