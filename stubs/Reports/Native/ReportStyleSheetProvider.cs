/*
 * Stand-in for the reporting engine's list of a report's style names: the styles sited with the
 * report.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Native {
	public partial class ReportStyleSheetProvider : IReportStyleSheetProvider {
		readonly XtraReport report;
		public ReportStyleSheetProvider(XtraReport report) {
			this.report = report;
		}
		public IEnumerable<string> GetStyleNames() {
			if(report?.Site?.Container == null)
				return Enumerable.Empty<string>();
			return report.Site.Container.Components.Cast<IComponent>().Where(c => c.GetType().Name == "XRControlStyle").Select(c => c.Site.Name).ToList();
		}
	}
}
