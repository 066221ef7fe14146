/*
 * Stand-in for a lookup editor's column: made from its field and caption.
 */
namespace DevExpress.XtraEditors.Controls {
	public partial class LookUpColumnInfo {
		public LookUpColumnInfo() {
		}
		public LookUpColumnInfo(string fieldName, string caption) {
			FieldName = fieldName;
			Caption = caption;
		}
		public string Caption { get; set; }
	}
}
