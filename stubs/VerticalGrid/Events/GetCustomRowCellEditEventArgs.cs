/*
 * Stand-in for the vertical grid library's arguments of choosing a row cell editor: the row and the editor settings, which a handler may replace.
 */
using System;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid.Rows;

namespace DevExpress.XtraVerticalGrid.Events {
	public partial class GetCustomRowCellEditEventArgs : EventArgs {
		public GetCustomRowCellEditEventArgs(BaseRow row, RepositoryItem repositoryItem) {
			Row = row;
			RepositoryItem = repositoryItem;
		}
		public BaseRow Row { get; private set; }
		public RepositoryItem RepositoryItem { get; set; }
	}
	public delegate void GetCustomRowCellEditEventHandler(object sender, GetCustomRowCellEditEventArgs e);
}
