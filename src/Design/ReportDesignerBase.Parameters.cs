/*
 * Root designer of a report, its loading part: whether the designer host of a site is still
 * loading the report.
 */
using System.ComponentModel;
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.Design {
	public partial class ReportDesignerBase {
		public static bool HostIsLoading(ISite site) {
			var host = site?.GetService(typeof(IDesignerHost)) as IDesignerHost;
			return host != null && host.Loading;
		}
	}
}
