/*
 * Stand-in for the UI suite's mark of a property its layout serializer saves.
 */
using System;

namespace DevExpress.Utils.Serializing {
	[AttributeUsage(AttributeTargets.Property)]
	public partial class XtraSerializablePropertyAttribute : Attribute {
	}
}
