/*
 * Smart-tag list of the formatting rules applied to a control, edited through the control's
 * property.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.Design;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	public class XRFormattingControlDesignerActionList : DesignerActionList {
		public XRFormattingControlDesignerActionList(XRControlDesigner designer) : base(designer.Component) {
		}
		/// <summary>
		/// The rules are read through the control's type descriptor and cast. With no setter, the
		/// smart tag edits the collection object it returns.
		/// </summary>
		public Collection<FormattingRule> FormattingRules {
			get { return (Collection<FormattingRule>)TypeDescriptor.GetProperties(Component)["FormattingRules"].GetValue(Component); }
		}
		public override DesignerActionItemCollection GetSortedActionItems() {
			// The item's member name must match the FormattingRules property above, because the
			// smart tag finds that property by name.
			return new DesignerActionItemCollection { new DesignerActionPropertyItem("FormattingRules", "Formatting Rules") };
		}
	}
}
