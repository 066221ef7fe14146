/*
 * Stand-in for a button editor's settings: its buttons and text-box style.
 */
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository {
	public partial class RepositoryItemButtonEdit : RepositoryItemTextEdit {
		readonly EditorButtonCollection buttons = new EditorButtonCollection();
		public override string EditorTypeName { get { return "ButtonEdit"; } }
		public virtual EditorButtonCollection Buttons { get { return buttons; } }
		public TextEditStyles TextEditStyle { get; set; }
		public override BaseEdit CreateEditor() {
			return new ButtonEdit();
		}
	}
}
