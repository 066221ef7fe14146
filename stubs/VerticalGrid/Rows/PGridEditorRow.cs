/*
 * Stand-in for the vertical grid library's property row without sub-properties.
 */
using System.ComponentModel;

namespace DevExpress.XtraVerticalGrid.Rows {
	public partial class PGridEditorRow : BaseRow {
		public PGridEditorRow(PropertyDescriptor descriptor, string fieldName) : base(descriptor, fieldName) {
		}
	}
}
