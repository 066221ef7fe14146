/*
 * Base of the smart-tag lists of a report control: the control's designer, and a property item
 * whose display name is a localized string.
 */
using System.ComponentModel.Design;
using DevExpress.XtraReports.Localization;

namespace DevExpress.XtraReports.Design {
	public class XRControlBaseDesignerActionList : XRComponentDesignerActionList {
		public XRControlBaseDesignerActionList(XRControlDesigner designer) : base(designer) {
		}
		protected XRControlDesigner ControlDesigner { get { return (XRControlDesigner)designer; } }
		protected DesignerActionPropertyItem CreatePropertyItem(string memberName, ReportStringId displayNameId) {
			return new DesignerActionPropertyItem(memberName, displayNameId.GetString());
		}
	}
}
