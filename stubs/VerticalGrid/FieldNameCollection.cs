/*
 * Stand-in for the vertical grid library's list of the field names a tab shows ("Name" or
 * "Name.*" for a property with its children).
 */
using System.Collections.Generic;

namespace DevExpress.XtraVerticalGrid {
	public partial class FieldNameCollection : List<string> {
		public FieldNameCollection() {
		}
		public FieldNameCollection(List<string> fieldNames) : base(fieldNames) {
		}
	}
}
