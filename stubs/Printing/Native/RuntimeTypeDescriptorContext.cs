/*
 * Stand-in for the printing library's type-descriptor context for an instance and one of its
 * properties, outside a designer.
 */
using System;
using System.ComponentModel;

namespace DevExpress.XtraPrinting.Native {
	public partial class RuntimeTypeDescriptorContext : ITypeDescriptorContext {
		public RuntimeTypeDescriptorContext(PropertyDescriptor propertyDescriptor, object instance) {
			PropertyDescriptor = propertyDescriptor;
			Instance = instance;
		}
		public virtual IContainer Container { get { return null; } }
		public object Instance { get; }
		public PropertyDescriptor PropertyDescriptor { get; }
		public virtual object GetService(Type serviceType) {
			return null;
		}
		public virtual bool OnComponentChanging() {
			return true;
		}
		public virtual void OnComponentChanged() {
		}
	}
}
