/*
 * Designer of a label: its smart tag offers the label's text (with its binding and format) and
 * the label's text layout options.
 */
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.Design {
	public partial class XRLabelDesigner {
		partial void RegisterTextActionLists(DesignerActionListCollection list);
		protected override void RegisterActionLists(DesignerActionListCollection list) {
			base.RegisterActionLists(list);
			RegisterTextActionLists(list);
			list.Add(new XRLabelDesignerActionList3(this));
		}
	}
}
