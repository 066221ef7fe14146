/*
 * The report storage tool used while no other is registered: no storage is known, so it offers no
 * URLs and stores nothing.
 */
using System.ComponentModel;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Native {
	class ReportStorageToolInteractive : IReportStorageToolInteractive {
		public string GetNewUrl() {
			return null;
		}
		public string SetNewData(XtraReport report, string defaultUrl) {
			return null;
		}
		public string[] GetStandardUrls(ITypeDescriptorContext context) {
			return new string[0];
		}
		public bool GetStandardUrlsSupported(ITypeDescriptorContext context) {
			return false;
		}
	}
}
