/*
 * Stand-in for the reporting engine's base of reports: the filter over the rows it prints, edited
 * by the project's filter string editor.
 */
using System.ComponentModel;
using System.Drawing.Design;

namespace DevExpress.XtraReports.UI {
	public partial class XtraReportBase {
		[Editor("DevExpress.XtraReports.Design.FilterStringEditor, Designer", typeof(UITypeEditor))]
		public string FilterString { get; set; } = string.Empty;
	}
}
