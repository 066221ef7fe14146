/*
 * Stand-in for the reporting engine's table row: its share of the table's height is its weight
 * over the weights of all rows, and its cells share its width the same way.
 */
using System.ComponentModel;
using System.Linq;

namespace DevExpress.XtraReports.UI {
	public partial class XRTableRow : XRControl {
		XRTableCellCollection cells;
		[Browsable(false)]
		public XRTableCellCollection Cells { get { return cells ?? (cells = new XRTableCellCollection(this)); } }
		[Browsable(false)]
		public XRTable Table { get { return Parent as XRTable; } }
		public double Weight { get; set; } = 1;
		public override float HeightF {
			get {
				XRTable table = Table;
				if(table == null || table.IsInitializing)
					return base.HeightF;
				return (float)(Weight / table.Rows.Sum(row => row.Weight) * table.HeightF);
			}
			set { base.HeightF = value; }
		}
		public override float WidthF {
			get { return Table != null ? Table.WidthF : base.WidthF; }
			set { base.WidthF = value; }
		}
		internal void FixHeight() {
			base.HeightF = HeightF;
		}
	}
}
