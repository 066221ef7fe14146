/*
 * Stand-in for the editors' combo box: an editor whose value is one of its items; its button drops
 * the items down to pick from.
 */
using System.Linq;
using DevExpress.XtraEditors.Drawing;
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
		protected override void OnPressButton(EditorButtonObjectInfoArgs buttonInfo) {
			base.OnPressButton(buttonInfo);
			DropDownList(Properties.Items.Cast<object>().Select(item => System.Convert.ToString(item)).ToArray(), SelectedIndex, Properties.DropDownRows, index => SelectedIndex = index);
		}
	}
}
