/*
 * Stand-in for the pivot grid designer's fields page: a description over the list of the data
 * fields of the designed pivot grid; Retrieve fills the list, and the field at an index is the
 * name a new pivot field binds to.
 */
using System.Collections;
using System.Windows.Forms;
using DevExpress.XtraPivotGrid.Data;

namespace DevExpress.XtraPivotGrid.Design {
	public partial class FieldDesigner : UserControl {
		readonly Label description = new Label() { Dock = DockStyle.Top, Height = 40 };
		readonly GroupBox group = new GroupBox() { Dock = DockStyle.Fill };
		public FieldDesigner() {
			FieldList = new ListBox() { Dock = DockStyle.Fill, IntegralHeight = false };
			group.Controls.Add(FieldList);
			Controls.Add(group);
			Controls.Add(description);
		}
		public ListBox FieldList { get; }
		public object PivotGrid { get; set; }
		public bool VisibleList { get; set; } = true;
		protected virtual string GroupControlColumnsText { get { return string.Empty; } }
		protected virtual string DescriptionText { get { return string.Empty; } }
		public void Retrieve() {
			description.Text = DescriptionText;
			group.Text = GroupControlColumnsText;
			FieldList.DataSource = GetDataFieldList();
		}
		protected string[] GetFieldListCore() {
			IPivotGridViewInfoDataOwner owner = PivotGrid as IPivotGridViewInfoDataOwner;
			PivotGridDataSourceSchema schema = owner != null && owner.DataViewInfo.PivotDataSource != null ? owner.DataViewInfo.PivotDataSource.Schema : null;
			return schema != null ? schema.GetFieldList() : null;
		}
		protected virtual ICollection GetDataFieldList() {
			return GetFieldListCore();
		}
		protected virtual string GetFieldName(int index) {
			return (string)FieldList.Items[index];
		}
		public string GetSelectedFieldName() {
			return FieldList.SelectedIndex < 0 ? null : GetFieldName(FieldList.SelectedIndex);
		}
	}
}
