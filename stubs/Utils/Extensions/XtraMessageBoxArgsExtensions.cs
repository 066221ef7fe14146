/*
 * Stand-in for the utilities' helpers of message box settings: the look and feel in effect.
 */
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;

namespace DevExpress.Utils.Extensions {
	public static partial class XtraMessageBoxArgsExtensions {
		public static UserLookAndFeel GetLookAndFeel(this XtraMessageBoxArgs args) {
			return args?.LookAndFeel ?? UserLookAndFeel.Default;
		}
	}
}
