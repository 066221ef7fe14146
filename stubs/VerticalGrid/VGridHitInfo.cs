/*
 * Stand-in for the vertical grid library's description of the grid part under a point.
 */
using DevExpress.XtraVerticalGrid.Rows;

namespace DevExpress.XtraVerticalGrid {
	public partial class VGridHitInfo {
		public HitInfoTypeEnum HitInfoType { get; internal set; }
		public BaseRow Row { get; internal set; }
		public int RecordIndex { get; internal set; }
		public int CellIndex { get; internal set; }
		public Tab Tab { get; internal set; }
	}
}
