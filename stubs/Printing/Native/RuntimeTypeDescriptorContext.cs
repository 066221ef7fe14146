/*
 * Stand-in for the printing library's type-descriptor context at run time: an instance and one of
 * its properties, with no container, no services and no change notifications.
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
		public object Instance { get; private set; }
		public PropertyDescriptor PropertyDescriptor { get; private set; }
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
