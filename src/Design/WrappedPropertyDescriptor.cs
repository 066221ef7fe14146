/*
 * Wraps an existing property descriptor and forwards reset, serialization, component type,
 * property type and read-only queries straight to it. Name and attributes come from the wrapped
 * descriptor through the base constructor. GetValue and SetValue stay abstract, so each subclass
 * supplies value access. CanWrapProperty lets a subclass wrap only while the designer is live.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using DevExpress.XtraReports.Native;
namespace DevExpress.XtraReports.Design {
	internal abstract class WrappedPropertyDescriptor : PropertyDescriptor {
		protected PropertyDescriptor OldPropertyDescriptor { get; private set; }
		public WrappedPropertyDescriptor(PropertyDescriptor oldPropertyDescriptor)
			: base(oldPropertyDescriptor) {
			// The wrapped descriptor is kept so every forwarding member can delegate to it.
			OldPropertyDescriptor = oldPropertyDescriptor;
		}
		public override bool CanResetValue(object component) { return OldPropertyDescriptor.CanResetValue(component); }
		public override void ResetValue(object component) { OldPropertyDescriptor.ResetValue(component); }
		public override Type ComponentType { get { return OldPropertyDescriptor.ComponentType; } }
		public override Type PropertyType { get { return OldPropertyDescriptor.PropertyType; } }
		public override bool IsReadOnly { get { return OldPropertyDescriptor.IsReadOnly; } }
		public override bool ShouldSerializeValue(object component) { return OldPropertyDescriptor.ShouldSerializeValue(component); }
		/// <summary>
		/// Returns false for a null site before touching it; otherwise it needs design mode and a
		/// designer host that has finished loading.
		/// </summary>
		protected static bool CanWrapProperty(ISite site) {
			return site != null && site.DesignMode && !ReportDesignerBase.HostIsLoading(site);
		}
	}
}
