/*
 * Stand-in for a check editor's settings: its caption.
 */
namespace DevExpress.XtraEditors.Repository {
	public partial class RepositoryItemCheckEdit : RepositoryItem {
		public override string EditorTypeName { get { return "CheckEdit"; } }
		public string Caption { get; set; }
		public override BaseEdit CreateEditor() {
			return new CheckEdit();
		}
	}
}
