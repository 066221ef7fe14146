/*
 * Stand-in for the editors' lookup editor: its button drops down the display texts of the rows of
 * its settings' data source; picking a row (by ItemIndex) makes the row's value member the edit
 * value, and the edit value shows as its row's display text.
 */
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors {
	public partial class LookUpEdit : ButtonEdit {
		public LookUpEdit() {
			CustomDisplayText += (s, e) => {
				int index = FindIndex(e.Value);
				if(index >= 0)
					e.DisplayText = GetText(index, Properties.DisplayMember);
			};
		}
		public override string EditorTypeName { get { return "LookUpEdit"; } }
		public new RepositoryItemLookUpEdit Properties { get { return (RepositoryItemLookUpEdit)base.Properties; } }
		protected override RepositoryItem CreateRepositoryItemCore() {
			return new RepositoryItemLookUpEdit();
		}
		IList Rows { get { return Properties.DataSource != null ? ListBindingHelper.GetList(Properties.DataSource) as IList : null; } }
		object GetMember(int index, string member) {
			object row = Rows[index];
			PropertyDescriptor property = string.IsNullOrEmpty(member) ? null : TypeDescriptor.GetProperties(row)[member];
			return property != null ? property.GetValue(row) : row;
		}
		string GetText(int index, string member) {
			return System.Convert.ToString(GetMember(index, member));
		}
		int FindIndex(object value) {
			IList rows = Rows;
			for(int i = 0; rows != null && i < rows.Count; i++) {
				if(object.Equals(GetMember(i, Properties.ValueMember), value))
					return i;
			}
			return -1;
		}
		public int ItemIndex {
			get { return FindIndex(EditValue); }
			set { EditValue = value >= 0 && Rows != null && value < Rows.Count ? GetMember(value, Properties.ValueMember) : null; }
		}
		protected override void OnPressButton(EditorButtonObjectInfoArgs buttonInfo) {
			base.OnPressButton(buttonInfo);
			IList rows = Rows;
			if(rows == null)
				return;
			string[] texts = new string[rows.Count];
			for(int i = 0; i < rows.Count; i++)
				texts[i] = GetText(i, Properties.DisplayMember);
			DropDownList(texts, ItemIndex, Properties.DropDownRows, index => ItemIndex = index);
		}
	}
}
