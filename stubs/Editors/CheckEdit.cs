/*
 * Stand-in for the editors' check editor: a check box whose checked state is the edit value.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors {
	public partial class CheckEdit : BaseEdit {
		readonly CheckBox checkBox = new CheckBox();
		public event EventHandler CheckedChanged;
		public CheckEdit() {
			checkBox.Dock = DockStyle.Fill;
			checkBox.CheckedChanged += (s, e) => EditValue = checkBox.Checked;
			Controls.Add(checkBox);
			SetEditValueCore(false);
		}
		public override string EditorTypeName { get { return "CheckEdit"; } }
		public new RepositoryItemCheckEdit Properties { get { return (RepositoryItemCheckEdit)base.Properties; } }
		protected override RepositoryItem CreateRepositoryItemCore() {
			return new RepositoryItemCheckEdit();
		}
		public bool Checked {
			// Only boolean true counts as checked here; the editors' library compares the edit
			// value with the item's ValueChecked.
			get { return EditValue is bool b && b; }
			set { EditValue = value; }
		}
		protected override void OnEditValueChanged() {
			checkBox.Checked = Checked;
			base.OnEditValueChanged();
			CheckedChanged?.Invoke(this, EventArgs.Empty);
		}
		protected override void OnCreateControl() {
			base.OnCreateControl();
			checkBox.Text = Properties.Caption;
		}
	}
}
