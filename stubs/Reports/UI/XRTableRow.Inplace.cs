/*
 * Stand-in for the reporting engine's table row, its place in the table: rows are stacked from
 * the table's top, each under the ones before it.
 */
namespace DevExpress.XtraReports.UI {
	public partial class XRTableRow {
		public override float TopF {
			get {
				XRTable table = Table;
				if(table == null)
					return base.TopF;
				float top = 0;
				foreach(XRTableRow row in table.Rows) {
					if(row == this)
						break;
					top += row.HeightF;
				}
				return top;
			}
			set { base.TopF = value; }
		}
		public override float LeftF {
			get { return Table != null ? 0 : base.LeftF; }
			set { base.LeftF = value; }
		}
	}
}
