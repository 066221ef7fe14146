/*
 * Stand-in for a text editor's settings: the type its text is parsed to.
 */
namespace DevExpress.XtraEditors.Repository {
	public partial class RepositoryItemTextEdit : RepositoryItem {
		public override string EditorTypeName { get { return "TextEdit"; } }
		public bool ValidateOnEnterKey { get; set; }
		public System.Type EditValueType { get; set; }
		public override void Assign(RepositoryItem item) {
			base.Assign(item);
			if(item is RepositoryItemTextEdit textEdit)
				EditValueType = textEdit.EditValueType;
		}
		public override BaseEdit CreateEditor() {
			return new TextEdit();
		}
	}
}
