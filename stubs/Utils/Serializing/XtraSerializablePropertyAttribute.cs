/*
 * Stand-in for the UI-control suite's mark of a property that its layout serializer saves.
 */
using System;

namespace DevExpress.Utils.Serializing {
	[AttributeUsage(AttributeTargets.Property)]
	public partial class XtraSerializablePropertyAttribute : Attribute {
	}
}
