/*
 * Stand-in for the vertical grid library's property row holding sub-property rows.
 */
using System.ComponentModel;

namespace DevExpress.XtraVerticalGrid.Rows {
	public partial class PGridContainerEditorRow : BaseRow {
		public PGridContainerEditorRow(PropertyDescriptor descriptor, string fieldName) : base(descriptor, fieldName) {
		}
	}
}
