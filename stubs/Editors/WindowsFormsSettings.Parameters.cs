/*
 * Stand-in for the editors library's application-wide settings: whether built-in vector icons
 * are used.
 */
using DevExpress.Utils;

namespace DevExpress.XtraEditors {
	public static partial class WindowsFormsSettings {
		public static DefaultBoolean AllowDefaultSvgImages { get; set; }
	}
}
