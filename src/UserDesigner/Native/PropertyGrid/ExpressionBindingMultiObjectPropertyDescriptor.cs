/*
 * One expression property over several selected components: it enumerates the components' own
 * expression descriptors, shows their common expression and writes one to each component.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace DevExpress.XtraReports.UserDesigner.Native.PropertyGrid {
	/// <summary>
	/// Descriptor i always reads and writes component i of the array passed in.
	/// </summary>
	class ExpressionBindingMultiObjectPropertyDescriptor : PropertyDescriptor, IEnumerable<PropertyDescriptor> {
		readonly PropertyDescriptor[] descriptors;
		/// <summary>
		/// The name and attributes come from the first descriptor, so the array needs at least one
		/// entry or construction throws.
		/// </summary>
		public ExpressionBindingMultiObjectPropertyDescriptor(PropertyDescriptor[] descriptors) : base(descriptors[0].Name, descriptors[0].Attributes.Cast<Attribute>().ToArray()) {
			this.descriptors = descriptors;
		}
		public override Type ComponentType { get { return typeof(object[]); } }
		public override Type PropertyType { get { return descriptors[0].PropertyType; } }
		/// <summary>
		/// The property is read-only if even one component's descriptor is.
		/// </summary>
		public override bool IsReadOnly { get { return descriptors.Any(descriptor => descriptor.IsReadOnly); } }
		object[] GetComponents(object component) {
			// A single component is repeated once per descriptor, for example three descriptors
			// give [c, c, c]; an array passed in is used as is and needs an entry for each
			// descriptor.
			return component as object[] ?? Enumerable.Repeat(component, descriptors.Length).ToArray();
		}
		public override object GetValue(object component) {
			object[] components = GetComponents(component);
			// Distinct uses default equality: values "A", "A", "B" leave two entries and give
			// null, while "A", "A", "A" give "A".
			object[] values = descriptors.Select((descriptor, i) => descriptor.GetValue(components[i])).Distinct().ToArray();
			return values.Length == 1 ? values[0] : null;
		}
		public override void SetValue(object component, object value) {
			object[] components = GetComponents(component);
			for(int i = 0; i < descriptors.Length; i++)
				descriptors[i].SetValue(components[i], value);
		}
		public override bool CanResetValue(object component) {
			object[] components = GetComponents(component);
			// Reset is offered if at least one descriptor can reset its component.
			return descriptors.Where((descriptor, i) => descriptor.CanResetValue(components[i])).Any();
		}
		public override void ResetValue(object component) {
			object[] components = GetComponents(component);
			for(int i = 0; i < descriptors.Length; i++)
				descriptors[i].ResetValue(components[i]);
		}
		/// <summary>
		/// The combined value is never reported as serializable.
		/// </summary>
		public override bool ShouldSerializeValue(object component) {
			return false;
		}
		/// <summary>
		/// Enumeration yields the component descriptors in the order they were passed in.
		/// </summary>
		public IEnumerator<PropertyDescriptor> GetEnumerator() {
			return ((IEnumerable<PropertyDescriptor>)descriptors).GetEnumerator();
		}
		IEnumerator IEnumerable.GetEnumerator() {
			return descriptors.GetEnumerator();
		}
	}
}
