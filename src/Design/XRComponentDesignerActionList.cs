/*
 * Base of the smart-tag lists of a report component: gathers the items a subclass fills in (after
 * it has dropped what it remembered from the last fill), and
 * sets a property of the component (or of an object the component holds) as the property grid
 * would, so the change is announced to the designer host and can be undone. Services come from
 * the component's site.
 */
using System.ComponentModel;
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.Design {
	public class XRComponentDesignerActionList : DesignerActionList {
		protected ComponentDesigner designer;
		public XRComponentDesignerActionList(ComponentDesigner designer) : base(designer.Component) {
			this.designer = designer;
		}
		protected new object GetService(System.Type serviceType) {
			return Component?.Site?.GetService(serviceType);
		}
		protected IComponentChangeService ChangeService { get { return (IComponentChangeService)GetService(typeof(IComponentChangeService)); } }
		public override DesignerActionItemCollection GetSortedActionItems() {
			DesignerActionItemCollection actionItems = new DesignerActionItemCollection();
			BeforeFillActionItemCollection();
			FillActionItemCollection(actionItems);
			return actionItems;
		}
		protected virtual void BeforeFillActionItemCollection() {
		}
		protected virtual void FillActionItemCollection(DesignerActionItemCollection actionItems) {
		}
		protected void AddPropertyItem(DesignerActionItemCollection actionItems, string memberName, string displayName) {
			actionItems.Add(new DesignerActionPropertyItem(memberName, displayName));
		}
		protected void SetPropertyValue(string propertyName, object value) {
			SetPropertyValue(Component, propertyName, value);
		}
		protected void SetPropertyValue(object owner, string propertyName, object value) {
			PropertyDescriptor property = TypeDescriptor.GetProperties(owner)[propertyName];
			if(owner is IComponent && ((IComponent)owner).Site != null) {
				property.SetValue(owner, value);
				return;
			}
			object oldValue = property.GetValue(owner);
			ChangeService?.OnComponentChanging(Component, null);
			property.SetValue(owner, value);
			ChangeService?.OnComponentChanged(Component, null, oldValue, value);
		}
	}
}
