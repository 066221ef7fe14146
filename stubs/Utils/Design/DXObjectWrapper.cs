/*
 * Stand-in for the suite's wrapper of an object shown in a property grid in place of another: the
 * object an editing context really edits, the wrapped one when the context's instance is a wrapper.
 */
using System.ComponentModel;

namespace DevExpress.Utils.Design {
	public partial class DXObjectWrapper {
		public DXObjectWrapper(object sourceObject) {
			SourceObject = sourceObject;
		}
		public object SourceObject { get; }
		public static object GetInstance(ITypeDescriptorContext context) {
			object instance = context != null ? context.Instance : null;
			DXObjectWrapper wrapper = instance as DXObjectWrapper;
			return wrapper != null ? wrapper.SourceObject : instance;
		}
	}
}
