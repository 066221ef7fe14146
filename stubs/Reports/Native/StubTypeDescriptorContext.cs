/*
 * Stand-in for the reporting engine's empty type-descriptor context: no instance, property or
 * services.
 */
using System;
using System.ComponentModel;

namespace DevExpress.XtraReports.Native {
	public partial class StubTypeDescriptorContext : ITypeDescriptorContext {
		public IContainer Container { get { return null; } }
		public object Instance { get { return null; } }
		public PropertyDescriptor PropertyDescriptor { get { return null; } }
		public object GetService(Type serviceType) {
			return null;
		}
		public bool OnComponentChanging() {
			return true;
		}
		public void OnComponentChanged() {
		}
	}
}
