/*
 * The editing context of an expression binding opened from the property grid's row menu: the
 * components' container, the edited instance and expression property, with services from the grid.
 */
using System;
using System.ComponentModel;

namespace DevExpress.XtraReports.UserDesigner.Native.PropertyGrid {
	class ExpressionBindingTypeDescriptorContext : ITypeDescriptorContext {
		readonly IServiceProvider serviceProvider;
		public ExpressionBindingTypeDescriptorContext(IContainer container, object instance, PropertyDescriptor propertyDescriptor, IServiceProvider serviceProvider) {
			Container = container;
			Instance = instance;
			PropertyDescriptor = propertyDescriptor;
			this.serviceProvider = serviceProvider;
		}
		public IContainer Container { get; private set; }
		public object Instance { get; private set; }
		public PropertyDescriptor PropertyDescriptor { get; private set; }
		public bool OnComponentChanging() {
			return true;
		}
		public void OnComponentChanged() {
		}
		public object GetService(Type serviceType) {
			return serviceProvider?.GetService(serviceType);
		}
	}
}
