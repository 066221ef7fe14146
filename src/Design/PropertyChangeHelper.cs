/*
 * Links a designer's main property to extra notifications that subclasses define. Initialize
 * stores the designer and change service and subscribes to ComponentChanging. A change to the
 * designer's component on MainPropertyName triggers RaiseComponentChanging.
 * HandlePostFilterProperties attaches a value-changed handler to that property's descriptor, so
 * RaiseComponentChanged runs after the value changes. Dispose removes both subscriptions.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Reflection;

namespace DevExpress.XtraReports.Design {
	abstract class PropertyChangeHelper : IDisposable {
		ComponentDesigner componentDesigner;
		IComponentChangeService changeService;
		PropertyDescriptor mainProperty;
		protected abstract string MainPropertyName { get; }
		protected IComponent Component { get { return componentDesigner?.Component; } }
		protected IComponentChangeService ChangeService { get { return changeService; } }
		protected abstract void RaiseComponentChanging();
		protected abstract void RaiseComponentChanged();
		public void Initialize(ComponentDesigner componentDesigner, IComponentChangeService changeService) {
			this.componentDesigner = componentDesigner;
			this.changeService = changeService;
			// With a null change service, no changing notifications are ever raised.
			if(changeService != null) changeService.ComponentChanging += new ComponentChangingEventHandler(ChangeService_ComponentChanging);
		}
		public void HandlePostFilterProperties(IDictionary properties) {
			if(Component == null) return;
			// Filtering can run more than once. The handler is moved from the previous descriptor
			// to the new one so it is never attached twice.
			if(mainProperty != null)
				RemoveValueChanged(mainProperty);
			mainProperty = (PropertyDescriptor)properties[MainPropertyName];
			if(mainProperty != null)
				AddValueChanged(mainProperty);
		}
		void ChangeService_ComponentChanging(object sender, ComponentChangingEventArgs e) {
			// Only changes to this designer's own component, compared by reference, on the member
			// named MainPropertyName count. A change with a null member is ignored.
			if(componentDesigner == null || componentDesigner.Component == null || !ReferenceEquals(componentDesigner.Component, e.Component) || e.Member == null || e.Member.Name != MainPropertyName) return;
			RaiseComponentChanging();
		}
		void OnValueChanged(object sender, EventArgs args) {
			RaiseComponentChanged();
		}
		void RemoveValueChanged(PropertyDescriptor property) {
			property = GetRealProperty(property);
			// A fresh delegate still removes the earlier one, because delegates with the same
			// method and target compare equal.
			property.RemoveValueChanged(Component, new EventHandler(OnValueChanged));
		}
		void AddValueChanged(PropertyDescriptor property) {
			property = GetRealProperty(property);
			property.AddValueChanged(Component, new EventHandler(OnValueChanged));
		}
		static PropertyDescriptor GetRealProperty(PropertyDescriptor propertyDescriptor) {
			Type type = propertyDescriptor.GetType();
			// For this Visual Studio wrapper type, the handler goes on the runtime descriptor held
			// in its private field. If that field isn't found, the wrapper itself is used.
			if(type.FullName == "Microsoft.VisualStudio.Shell.Design.VsTargetFrameworkPropertyDescriptor") {
				FieldInfo runtimeDescriptorField = type.GetField("_runtimeProperty", BindingFlags.Instance | BindingFlags.NonPublic);
				if(runtimeDescriptorField != null)
					propertyDescriptor = (PropertyDescriptor)runtimeDescriptorField.GetValue(propertyDescriptor);
			}
			return propertyDescriptor;
		}
		public void Dispose() {
			if(changeService != null) changeService.ComponentChanging -= new ComponentChangingEventHandler(ChangeService_ComponentChanging);
			if(mainProperty != null) {
				RemoveValueChanged(mainProperty);
				mainProperty = null;
			}
		}
	}
}
