/*
 * Designer of a label: its smart tag offers the label's text (with its expression and bindings), its
 * summary and format string, and the label's text layout options.
 */
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.Design {
	public partial class XRLabelDesigner {
		protected override void RegisterActionLists(DesignerActionListCollection list) {
			base.RegisterActionLists(list);
			list.Add(new XRLabelDesignerActionList1(this));
			list.Add(new XRLabelDesignerActionList3(this));
		}
	}
}
