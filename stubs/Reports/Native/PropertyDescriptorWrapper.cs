/*
 * Stand-in for the reporting engine's property descriptor that forwards everything to another
 * descriptor, so a subclass can change one member.
 */
using System;
using System.ComponentModel;

namespace DevExpress.XtraReports.Native {
	public partial class PropertyDescriptorWrapper : PropertyDescriptor {
		public PropertyDescriptorWrapper(PropertyDescriptor oldPropertyDescriptor) : base(oldPropertyDescriptor) {
			OldPropertyDescriptor = oldPropertyDescriptor;
		}
		protected PropertyDescriptor OldPropertyDescriptor { get; private set; }
		public override Type ComponentType { get { return OldPropertyDescriptor.ComponentType; } }
		public override bool IsReadOnly { get { return OldPropertyDescriptor.IsReadOnly; } }
		public override Type PropertyType { get { return OldPropertyDescriptor.PropertyType; } }
		public override TypeConverter Converter { get { return OldPropertyDescriptor.Converter; } }
		public override bool CanResetValue(object component) { return OldPropertyDescriptor.CanResetValue(component); }
		public override object GetValue(object component) { return OldPropertyDescriptor.GetValue(component); }
		public override void ResetValue(object component) { OldPropertyDescriptor.ResetValue(component); }
		public override void SetValue(object component, object value) { OldPropertyDescriptor.SetValue(component, value); }
		public override bool ShouldSerializeValue(object component) { return OldPropertyDescriptor.ShouldSerializeValue(component); }
	}
}
