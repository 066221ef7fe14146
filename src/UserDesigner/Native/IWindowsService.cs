/*
 * Subreport handling: edit it, decide whether to save it, and get its source display name.
 */
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.UserDesigner.Native {
	public interface IWindowsService {
		void EditSubreport(XRSubreport subreport);
		bool ShouldSaveSubreport(XRSubreport subreport);
		string GetReportSourceDisplayName(XRSubreport subreport);
	}
}
