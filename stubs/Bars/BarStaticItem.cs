/*
 * Stand-in for the bars library's static item: a fixed-width caption or spacer.
 */
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraBars {
	public partial class BarStaticItem : BarItem {
		public int Width { get; set; }
		public BorderStyles Border { get; set; }
	}
}
