/*
 * Stand-in for the reporting engine's report defaults: the font a new report's controls take, here
 * the Windows Forms default font.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraReports.UI {
	public static partial class DefaultReportHelper {
		public static Font DefaultFont { get { return Control.DefaultFont; } }
	}
}
