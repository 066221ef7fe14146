/*
 * Popup holding a field-list tree that lets a user pick a single data member for its owner edit.
 * SetDataSource stores the data source and fills the tree. Focusing the tree reselects the owner's
 * current value. Clicking a leaf writes that member back, either through a grid view, which a
 * subclass handles via SetRowCellValue, or straight into the edit.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraReports.Wizards.Native {
	abstract class SingleDataMemberPopupContainer : PopupContainerControl {
		object dataSource;
		protected abstract void SetRowCellValue(GridView gridView, string dataMember);
		protected SingleDataMemberFieldListTreeView DataSourceTreeList { get; } = new SingleDataMemberFieldListTreeView();

		public SingleDataMemberPopupContainer() {
			Controls.Add(DataSourceTreeList);
			DataSourceTreeList.Dock = DockStyle.Fill;
			DataSourceTreeList.BorderStyle = BorderStyles.NoBorder;
			DataSourceTreeList.OptionsBehavior.Editable = false;
			DataSourceTreeList.ShowParametersNode = true;
			DataSourceTreeList.Click += new EventHandler(designBindingTreeList_Click);
			DataSourceTreeList.GotFocus += new EventHandler(designBindingTreeList_GotFocus);
		}

		/// <summary>
		/// The selection is cleared first, so an empty or non-string edit value leaves nothing
		/// selected. A short member is expanded to its full key and matched against the data source
		/// stored by SetDataSource.
		/// </summary>
		void designBindingTreeList_GotFocus(object sender, EventArgs e) {
			DataSourceTreeList.SelectNoneNode();
			string dataMember = OwnerEdit.EditValue as string;
			if(!string.IsNullOrEmpty(dataMember)) {
				string nodeKey = DataSourceTreeList.GetFullDataMember(dataMember);
				DataSourceTreeList.SelectDataMemberNode(dataSource, nodeKey);
			}
		}

		public void SetDataSource(object dataSource, string dataMember, bool addNoneNode) {
			this.dataSource = dataSource;
			DataSourceTreeList.SetDataSource(dataSource, dataMember, addNoneNode);
		}

		/// <summary>
		/// Only nodes without children are accepted, so clicking a parent node changes nothing.
		/// Inside a grid, the editor is closed after the subclass writes the value. Outside a grid,
		/// the edit value is set and the popup is closed.
		/// </summary>
		void designBindingTreeList_Click(object sender, EventArgs e) {
			if(DataSourceTreeList.DataMemberNode != null && DataSourceTreeList.DataMemberNode.Nodes.Count == 0) {
				var grid = OwnerEdit.Parent as GridControl;
				var gridView = grid != null ? grid.MainView as GridView : null;
				string dataMember = DataSourceTreeList.GetShortDataMember(DataSourceTreeList.DataMemberNode.DataMember);
				if(gridView != null) {
					SetRowCellValue(gridView, dataMember);
					gridView.CloseEditor();
				}
				else {
					OwnerEdit.EditValue = dataMember;
					OwnerEdit?.ClosePopup();
				}
			}
		}
	}
}
