/*
 * Stand-in for the reporting engine's style sheet: the report's styles, each knowing the sheet.
 */
using System.Collections.ObjectModel;

namespace DevExpress.XtraReports.UI {
	public partial class XRControlStyleSheet : Collection<XRControlStyle> {
		protected override void InsertItem(int index, XRControlStyle item) {
			base.InsertItem(index, item);
			item.Owner = this;
		}
		protected override void RemoveItem(int index) {
			this[index].Owner = null;
			base.RemoveItem(index);
		}
	}
}
