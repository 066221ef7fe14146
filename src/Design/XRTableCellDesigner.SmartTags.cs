/*
 * Designer of a table cell: its smart tag offers the cell's text (with its expression and bindings)
 * and the cell's text layout options.
 */
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.Design {
	public partial class XRTableCellDesigner {
		protected override void RegisterActionLists(DesignerActionListCollection list) {
			base.RegisterActionLists(list);
			list.Add(new XRControlTextDesignerActionList(this));
			list.Add(new XRTableCellDesignerActionList(this));
		}
	}
}
