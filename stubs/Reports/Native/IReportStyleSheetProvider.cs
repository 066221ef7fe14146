/*
 * Stand-in for the reporting engine's contract of what lists the report's style names.
 */
using System.Collections.Generic;

namespace DevExpress.XtraReports.Native {
	public interface IReportStyleSheetProvider {
		IEnumerable<string> GetStyleNames();
	}
}
