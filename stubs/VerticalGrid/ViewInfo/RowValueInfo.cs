/*
 * Stand-in for the vertical grid library's layout of a row's value cell: the row's settings.
 */
using DevExpress.XtraVerticalGrid.Rows;

namespace DevExpress.XtraVerticalGrid.ViewInfo {
	public partial class RowValueInfo {
		public RowValueInfo(RowProperties properties) {
			Properties = properties;
		}
		public RowProperties Properties { get; private set; }
	}
}
