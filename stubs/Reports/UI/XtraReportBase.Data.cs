/*
 * Stand-in for the reporting engine's base of reports: the data source and member it prints.
 */
using System.ComponentModel;

namespace DevExpress.XtraReports.UI {
	public partial class XtraReportBase {
		public object DataSource { get; set; }
		public string DataMember { get; set; } = string.Empty;
	}
}
