/*
 * Stand-in for the reporting engine's table cell, its place in the row: cells are laid side by
 * side from the row's left, and take the row's height.
 */
namespace DevExpress.XtraReports.UI {
	public partial class XRTableCell {
		public override float LeftF {
			get {
				XRTableRow row = Row;
				if(row == null)
					return base.LeftF;
				float left = 0;
				foreach(XRTableCell cell in row.Cells) {
					if(cell == this)
						break;
					left += cell.WidthF;
				}
				return left;
			}
			set { base.LeftF = value; }
		}
		public override float TopF {
			get { return Row != null ? 0 : base.TopF; }
			set { base.TopF = value; }
		}
		public override float HeightF {
			get { return Row != null ? Row.HeightF : base.HeightF; }
			set { base.HeightF = value; }
		}
	}
}
