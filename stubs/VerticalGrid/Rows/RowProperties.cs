/*
 * Stand-in for the vertical grid library's settings of a row: the field it shows, its caption and
 * its cell editor.
 */
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraVerticalGrid.Rows {
	public partial class RowProperties {
		public RowProperties(string fieldName, string caption) {
			FieldName = fieldName;
			Caption = caption;
		}
		public string FieldName { get; private set; }
		public string Caption { get; set; }
		public RepositoryItem RowEdit { get; set; }
	}
}
