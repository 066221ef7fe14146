/*
 * Stand-in for the reporting engine's default paddings of new controls.
 */
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.Native {
	public static partial class DefaultPaddings {
		public static PaddingInfo Text { get { return new PaddingInfo(2, 2, 0, 0); } }
	}
}
