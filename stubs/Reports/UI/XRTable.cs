/*
 * Stand-in for the reporting engine's table: rows stacked to the table's height by their weights.
 * Between BeginInit and EndInit the rows keep the heights they had, so weights can be rewritten
 * one by one. A table converts to plain labels placed where its cells were.
 */
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.XtraReports.UI {
	[ToolboxItem(true)]
	public partial class XRTable : XRControl {
		XRTableRowCollection rows;
		[Browsable(false)]
		public XRTableRowCollection Rows { get { return rows ?? (rows = new XRTableRowCollection(this)); } }
		[Browsable(false)]
		public bool IsInitializing { get; private set; }
		public void BeginInit() {
			foreach(XRTableRow row in Rows)
				row.FixHeight();
			IsInitializing = true;
		}
		public void EndInit() {
			IsInitializing = false;
		}
		public IEnumerator GetEnumerator() {
			return Rows.GetEnumerator();
		}
		public XRControl[] ConvertToControls() {
			List<XRControl> labels = new List<XRControl>();
			float top = TopF;
			foreach(XRTableRow row in Rows) {
				float left = LeftF;
				foreach(XRTableCell cell in row.Cells) {
					labels.Add(new XRLabel() { Text = cell.Text, BoundsF = new RectangleF(left, top, cell.WidthF, row.HeightF) });
					left += cell.WidthF;
				}
				top += row.HeightF;
			}
			XRControl parent = Parent;
			IContainer container = Site?.Container;
			if(parent != null) {
				parent.Controls.Remove(this);
				foreach(XRControl label in labels)
					parent.Controls.Add(label);
			}
			if(container != null) {
				foreach(XRTableRow row in Rows) {
					foreach(XRTableCell cell in row.Cells)
						container.Remove(cell);
					container.Remove(row);
				}
				container.Remove(this);
				foreach(XRControl label in labels)
					container.Add(label);
			}
			return labels.ToArray();
		}
	}
}
