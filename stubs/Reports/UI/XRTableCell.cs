/*
 * Stand-in for the reporting engine's table cell: a label whose share of its row's width is its
 * weight over the weights of the row's cells, and which can span rows below it.
 */
using System.ComponentModel;
using System.Linq;

namespace DevExpress.XtraReports.UI {
	[Designer("DevExpress.XtraReports.Design.XRTableCellDesigner, Designer")]
	[ToolboxItem(false)]
	public partial class XRTableCell : XRLabel {
		[Browsable(false)]
		public XRTableRow Row { get { return Parent as XRTableRow; } }
		public double Weight { get; set; } = 1;
		public int RowSpan { get; set; } = 1;
		public override float WidthF {
			get {
				XRTableRow row = Row;
				if(row == null)
					return base.WidthF;
				return (float)(Weight / row.Cells.Sum(cell => cell.Weight) * row.WidthF);
			}
			set { base.WidthF = value; }
		}
	}
}
