/*
 * Stand-in for the reporting engine's report storage extension: the program registers one
 * globally; its design-time members give a new URL and the list of URLs a report URL may take.
 * The base stores nothing and offers no list.
 */
using System.ComponentModel;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Extensions {
	public partial class ReportStorageExtension {
		static ReportStorageExtension instance;
		public static ReportStorageExtension Instance { get { return instance ?? (instance = new ReportStorageExtension()); } }
		public static void RegisterExtensionGlobal(ReportStorageExtension extension) {
			instance = extension;
		}
		public virtual string GetNewUrl() {
			return string.Empty;
		}
		public virtual string SetNewData(XtraReport report, string defaultUrl) {
			return defaultUrl;
		}
		public virtual string[] GetStandardUrls(ITypeDescriptorContext context) {
			return new string[0];
		}
		public virtual bool GetStandardUrlsSupported(ITypeDescriptorContext context) {
			return false;
		}
	}
}
