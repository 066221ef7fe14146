/*
 * Default interactive report storage tool: passes each request to the report storage extension
 * the program registered.
 */
using System.ComponentModel;
using DevExpress.XtraReports.Extensions;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Native {
	class ReportStorageToolInteractive : IReportStorageToolInteractive {
		public string GetNewUrl() {
			return ReportStorageExtension.Instance.GetNewUrl();
		}
		public string SetNewData(XtraReport report, string defaultUrl) {
			return ReportStorageExtension.Instance.SetNewData(report, defaultUrl);
		}
		public string[] GetStandardUrls(ITypeDescriptorContext context) {
			return ReportStorageExtension.Instance.GetStandardUrls(context);
		}
		public bool GetStandardUrlsSupported(ITypeDescriptorContext context) {
			return ReportStorageExtension.Instance.GetStandardUrlsSupported(context);
		}
	}
}
