/*
 * Stand-in for the vertical grid library's view options of a property grid.
 */
using DevExpress.Utils;

namespace DevExpress.XtraVerticalGrid {
	public partial class PGridOptionsView {
		public DefaultBoolean ShowRowBrick { get; set; }
	}
}
