/*
 * Stand-in for the editors' combo box: an editor whose value is one of its items.
 */
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors {
	public partial class ComboBoxEdit : ButtonEdit {
		public override string EditorTypeName { get { return "ComboBoxEdit"; } }
		public new RepositoryItemComboBox Properties { get { return (RepositoryItemComboBox)base.Properties; } }
		protected override RepositoryItem CreateRepositoryItemCore() {
			return new RepositoryItemComboBox();
		}
		public object SelectedItem { get { return EditValue; } set { EditValue = value; } }
		public int SelectedIndex {
			get { return Properties.Items.IndexOf(EditValue); }
			set { EditValue = value < 0 || value >= Properties.Items.Count ? null : Properties.Items[value]; }
		}
	}
}
