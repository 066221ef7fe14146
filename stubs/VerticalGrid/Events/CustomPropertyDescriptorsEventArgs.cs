/*
 * Stand-in for the vertical grid library's arguments of a request for a property grid's rows: the context, the object whose properties are asked for and the properties, which a handler may replace.
 */
using System;
using System.ComponentModel;

namespace DevExpress.XtraVerticalGrid.Events {
	public partial class CustomPropertyDescriptorsEventArgs : EventArgs {
		public CustomPropertyDescriptorsEventArgs(ITypeDescriptorContext context, object source, PropertyDescriptorCollection properties) {
			Context = context;
			Source = source;
			Properties = properties;
		}
		public ITypeDescriptorContext Context { get; private set; }
		public object Source { get; private set; }
		public PropertyDescriptorCollection Properties { get; set; }
	}
	public delegate void CustomPropertyDescriptorsEventHandler(object sender, CustomPropertyDescriptorsEventArgs e);
}
