/*
 * Stand-in for the reporting engine's cross tab: the filter over the rows it summarizes, edited by
 * the project's cross tab filter string editor.
 */
using System.ComponentModel;
using System.Drawing.Design;

namespace DevExpress.XtraReports.UI {
	public partial class XRCrossTab {
		[Editor("DevExpress.XtraReports.Design.CrossTabFilterStringEditor, Designer", typeof(UITypeEditor))]
		public string FilterString { get; set; } = string.Empty;
	}
}
