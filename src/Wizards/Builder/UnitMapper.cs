/*
 * Maps a report's unit to the unit of measure the page dialogs show its sizes in.
 */
using System.Drawing;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Wizards.Builder {
	public static class UnitMapper {
		public static GraphicsUnit Map(ReportUnit reportUnit) {
			switch(reportUnit) {
				case ReportUnit.TenthsOfAMillimeter:
					return GraphicsUnit.Millimeter;
				case ReportUnit.Pixels:
					return GraphicsUnit.Pixel;
				default:
					return GraphicsUnit.Inch;
			}
		}
	}
}
