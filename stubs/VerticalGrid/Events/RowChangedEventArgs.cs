/*
 * Stand-in for the vertical grid library's arguments of a row change: the row and the kind of change.
 */
using System;
using DevExpress.XtraVerticalGrid.Rows;

namespace DevExpress.XtraVerticalGrid.Events {
	public partial class RowChangedEventArgs : EventArgs {
		public RowChangedEventArgs(BaseRow row, RowChangeTypeEnum changeType) {
			Row = row;
			ChangeType = changeType;
		}
		public BaseRow Row { get; private set; }
		public RowChangeTypeEnum ChangeType { get; private set; }
	}
	public delegate void RowChangedEventHandler(object sender, RowChangedEventArgs e);
}
