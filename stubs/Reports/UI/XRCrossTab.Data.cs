/*
 * Stand-in for the reporting engine's cross tab: the data source and member it summarizes, the
 * member picked by the project's data member editor.
 */
using System.ComponentModel;
using System.Drawing.Design;

namespace DevExpress.XtraReports.UI {
	public partial class XRCrossTab {
		public object DataSource { get; set; }
		[Editor("DevExpress.XtraReports.Design.DataContainerDataMemberEditor, Designer", typeof(UITypeEditor))]
		public string DataMember { get; set; } = string.Empty;
	}
}
