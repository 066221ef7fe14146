/*
 * Stand-in for the vertical grid library's layout of a grid: whether it is up to date, and the
 * layout of each shown row.
 */
using System.Collections.Generic;
using DevExpress.XtraVerticalGrid.Rows;

namespace DevExpress.XtraVerticalGrid.ViewInfo {
	public partial class BaseViewInfo {
		readonly VGridControlBase grid;
		internal readonly Dictionary<BaseRow, BaseRowViewInfo> RowInfos = new Dictionary<BaseRow, BaseRowViewInfo>();
		public BaseViewInfo(VGridControlBase grid) {
			this.grid = grid;
		}
		bool isReady;
		public bool IsReady {
			get { return isReady; }
			set {
				isReady = value;
				if(!value)
					grid.Invalidate();
			}
		}
		public BaseRowViewInfo this[BaseRow row] {
			get {
				BaseRowViewInfo info;
				return row != null && RowInfos.TryGetValue(row, out info) ? info : null;
			}
		}
		public RowValueInfo GetRowValueInfo(BaseRow row, int recordIndex, int cellIndex) {
			return row != null && RowInfos.ContainsKey(row) ? new RowValueInfo(row.Properties) : null;
		}
	}
}
