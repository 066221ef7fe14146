/*
 * Stand-in for the reporting engine's cross tab: the data source and member it summarizes.
 */
using System.ComponentModel;

namespace DevExpress.XtraReports.UI {
	public partial class XRCrossTab {
		public object DataSource { get; set; }
		public string DataMember { get; set; } = string.Empty;
	}
}
