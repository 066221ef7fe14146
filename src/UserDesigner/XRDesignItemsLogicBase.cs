/*
 * Items logic of the designer's bars: tells which report commands are shown as a button that drops
 * down a gallery of values for the command.
 */
namespace DevExpress.XtraReports.UserDesigner {
	public class XRDesignItemsLogicBase {
		static readonly ReportCommand[] gallerySubItemCommands = new[] {
			ReportCommand.BorderWidth, ReportCommand.PageSize, ReportCommand.PageOrientation, ReportCommand.PageMargins,
			ReportCommand.ChartAddSeriesViewBar, ReportCommand.ChartAddSeriesViewArea, ReportCommand.ChartAddSeriesViewLine,
			ReportCommand.ChartAddSeriesViewRange, ReportCommand.ChartAddSeriesViewPieAndDoughnut, ReportCommand.ChartAddSeriesViewRadarAndPolar,
			ReportCommand.ChartAddSeriesViewOther, ReportCommand.ChartPaletteName, ReportCommand.PivotGridAddField
		};
		public static bool IsGallerySubItemCommands(ReportCommand command) {
			return System.Array.IndexOf(gallerySubItemCommands, command) >= 0;
		}
	}
}
