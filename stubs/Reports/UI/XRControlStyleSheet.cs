/*
 * Stand-in for the reporting engine's style sheet: the report's styles, each knowing the sheet. A
 * style that leaves the sheet leaves the style names of the report's controls too.
 */
using System.Collections.ObjectModel;

namespace DevExpress.XtraReports.UI {
	public partial class XRControlStyleSheet : Collection<XRControlStyle> {
		readonly XtraReport report;
		public XRControlStyleSheet(XtraReport report) {
			this.report = report;
		}
		protected override void InsertItem(int index, XRControlStyle item) {
			base.InsertItem(index, item);
			item.Owner = this;
		}
		protected override void RemoveItem(int index) {
			XRControlStyle style = this[index];
			style.Owner = null;
			base.RemoveItem(index);
			foreach(XRControl control in report.AllControls<XRControl>()) {
				if(control.StyleName == style.Name)
					control.StyleName = string.Empty;
				if(control.OddStyleName == style.Name)
					control.OddStyleName = string.Empty;
				if(control.EvenStyleName == style.Name)
					control.EvenStyleName = string.Empty;
			}
		}
	}
}
