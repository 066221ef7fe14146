/*
 * Designer of a label: the smart-tag list of the label's text, its expression and its bindings.
 */
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.Design {
	public partial class XRLabelDesigner {
		partial void RegisterTextActionLists(DesignerActionListCollection list) {
			list.Add(new XRControlTextDesignerActionList(this));
		}
	}
}
