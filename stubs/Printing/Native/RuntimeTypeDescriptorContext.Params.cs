/*
 * Stand-in for the printing library's type-descriptor context: an instance and one of its
 * properties, with no container or services of its own.
 */
using System;
using System.ComponentModel;

namespace DevExpress.XtraPrinting.Native {
	public partial class RuntimeTypeDescriptorContext {
		readonly PropertyDescriptor propertyDescriptor;
		readonly object instance;
		public RuntimeTypeDescriptorContext(PropertyDescriptor propertyDescriptor, object instance) {
			this.propertyDescriptor = propertyDescriptor;
			this.instance = instance;
		}
		public virtual IContainer Container { get { return null; } }
		public object Instance { get { return instance; } }
		public PropertyDescriptor PropertyDescriptor { get { return propertyDescriptor; } }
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
