/*
 * The designer's smart-tag service: it knows the smart-tag button whose popup is open, and
 * after a smart-tag item changed what the other items of a control's smart tag show, UpdateForm
 * refreshes that popup when it is open (and shows it, when asked).
 */
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.Design {
	public class XRSmartTagService {
		internal SmartTagSelectionItem Item { get; set; }
		public void UpdateForm(ComponentDesigner designer, bool show) {
			if(Item != null && Item.Designer == designer)
				Item.UpdatePopup(show);
		}
	}
}
