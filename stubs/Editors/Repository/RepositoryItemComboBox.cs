/*
 * Stand-in for a combo box editor's settings: its items.
 */
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository {
	public partial class RepositoryItemComboBox : RepositoryItemButtonEdit {
		readonly ComboBoxItemCollection items = new ComboBoxItemCollection();
		public override string EditorTypeName { get { return "ComboBoxEdit"; } }
		public ComboBoxItemCollection Items { get { return items; } }
		public int DropDownRows { get; set; } = 7;
		public override BaseEdit CreateEditor() {
			return new ComboBoxEdit();
		}
		/// <summary>
		/// Unlike the library's Assign, this one leaves DropDownRows uncopied.
		/// </summary>
		public override void Assign(RepositoryItem item) {
			base.Assign(item);
			if(item is RepositoryItemComboBox combo && combo != this) {
				items.Clear();
				items.AddRange(combo.Items);
			}
		}
	}
}
