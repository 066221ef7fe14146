/*
 * Stand-in for the reporting engine's report helper: the data source a report prints is its own,
 * or else the nearest enclosing report's.
 */
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Native {
	public static partial class ReportHelper {
		public static object GetEffectiveDataSource(XtraReportBase report) {
			for(XtraReportBase current = report; current != null; current = current.Report)
				if(current.DataSource != null)
					return current.DataSource;
			return null;
		}
	}
}
