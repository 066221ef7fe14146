/*
 * Stand-in for the reporting engine's base of reports: the data source and member it prints; the
 * source is picked in the designer by the project's data source editor, the member by its report
 * data member editor.
 */
using System.ComponentModel;
using System.Drawing.Design;

namespace DevExpress.XtraReports.UI {
	public partial class XtraReportBase {
		[Editor("DevExpress.XtraReports.Design.DataSourceEditor, Designer", typeof(UITypeEditor))]
		public object DataSource { get; set; }
		[Editor("DevExpress.XtraReports.Design.ReportDataMemberEditor, Designer", typeof(UITypeEditor))]
		public string DataMember { get; set; } = string.Empty;
	}
}
