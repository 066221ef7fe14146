/*
 * Stand-in for the vertical grid library's behaviour options of a property grid: the row order.
 */
using System.Windows.Forms;

namespace DevExpress.XtraVerticalGrid {
	public partial class PGridOptionsBehavior {
		public PropertySort PropertySort { get; set; } = PropertySort.Alphabetical;
	}
}
