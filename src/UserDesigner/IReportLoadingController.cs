/*
 * Decides from the stream and URL whether a report can be loaded.
 */
using System.IO;

namespace DevExpress.XtraReports.UserDesigner {
	public interface IReportLoadingController {
		bool CanLoadReport(Stream stream, string url);
	}
}
