/*
 * Stand-in for a text editor's settings.
 */
namespace DevExpress.XtraEditors.Repository {
	public partial class RepositoryItemTextEdit : RepositoryItem {
		public override string EditorTypeName { get { return "TextEdit"; } }
		public bool ValidateOnEnterKey { get; set; }
		public override BaseEdit CreateEditor() {
			return new TextEdit();
		}
	}
}
