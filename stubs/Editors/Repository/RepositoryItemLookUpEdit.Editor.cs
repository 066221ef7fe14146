/*
 * Stand-in for the lookup editor's settings: the lookup editor they create, and their copy to an
 * in-place editor.
 */
namespace DevExpress.XtraEditors.Repository {
	public partial class RepositoryItemLookUpEdit {
		public override string EditorTypeName { get { return "LookUpEdit"; } }
		public override BaseEdit CreateEditor() {
			return new LookUpEdit();
		}
		public override void Assign(RepositoryItem item) {
			base.Assign(item);
			RepositoryItemLookUpEdit source = item as RepositoryItemLookUpEdit;
			if(source == null)
				return;
			DataSource = source.DataSource;
			ValueMember = source.ValueMember;
			DisplayMember = source.DisplayMember;
			DropDownRows = source.DropDownRows;
		}
	}
}
