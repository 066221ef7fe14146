/*
 * Measures of the design view's paint style: the indent between the view's edge and the page.
 */
using System.Drawing;
using DevExpress.LookAndFeel;

namespace DevExpress.XtraReports.Design.View {
	public static class ReportPaintStyles {
		public static Size GetFullPageIndent(UserLookAndFeel lookAndFeel) {
			return new Size(ReportFrame.Indent, ReportFrame.Indent);
		}
	}
}
