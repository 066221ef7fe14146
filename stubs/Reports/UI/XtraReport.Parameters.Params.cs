/*
 * Stand-in for the reporting engine's report, its parameters part: the report's parameters, its
 * extensions, the services of its site and whether its fields show by display name.
 */
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.Parameters;

namespace DevExpress.XtraReports.UI {
	public partial class XtraReport {
		readonly Dictionary<string, string> extensions = new Dictionary<string, string>();
		[Browsable(false)]
		public IDictionary<string, string> Extensions { get { return extensions; } }
		object System.IServiceProvider.GetService(System.Type serviceType) {
			return Site?.GetService(serviceType);
		}
		[Browsable(false)]
		public bool UseDisplayNames { get; set; } = true;
	}
}
