/*
 * Designer of a report control: the component designer of a control placed on the designer
 * surface, with the designer host it was made in. It tells how the control may be moved and
 * sized, gathers the smart-tag lists its subclasses register, and raises change notifications
 * for a property of a component.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;

namespace DevExpress.XtraReports.Design {
	public partial class XRControlDesigner {
		DesignerActionListCollection actionLists;
		protected IDesignerHost DesignerHost { get { return fDesignerHost; } }
		public SelectionRules SelectionRules { get { return GetSelectionRulesCore(); } }
		protected virtual SelectionRules GetSelectionRulesCore() {
			return SelectionRules.Visible | SelectionRules.Moveable | SelectionRules.AllSizeable;
		}
		protected virtual bool ShouldDrawReportExplorerImage { get { return false; } }
		public override DesignerActionListCollection ActionLists {
			get {
				if(actionLists == null) {
					actionLists = new DesignerActionListCollection();
					RegisterActionLists(actionLists);
				}
				return actionLists;
			}
		}
		protected virtual void RegisterActionLists(DesignerActionListCollection list) {
		}
		public void RaiseComponentChanging(IComponent component, string propertyName) {
			changeService?.OnComponentChanging(component, TypeDescriptor.GetProperties(component)[propertyName]);
		}
		public void RaiseComponentChanged(IComponent component, string propertyName, object oldValue, object newValue) {
			changeService?.OnComponentChanged(component, TypeDescriptor.GetProperties(component)[propertyName], oldValue, newValue);
		}
	}
}
