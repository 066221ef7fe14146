/*
 * Colours of the design view in the Office 2003 paint style.
 */
using System.Drawing;

namespace DevExpress.XtraReports.Design.View {
	public static class Office2003PaintHelper {
		public static class Colors {
			public static readonly Color SmartTagBackColor = Color.FromArgb(255, 251, 230);
			public static readonly Color ComponentTrayBackground = Color.FromArgb(227, 239, 255);
		}
	}
}
