/*
 * Stand-in for the editors' contract of a view info that measures the height its content needs
 * at a given width.
 */
using DevExpress.Utils.Drawing;

namespace DevExpress.XtraEditors.ViewInfo {
	public partial interface IHeightAdaptable {
		int CalcHeight(GraphicsCache cache, int width);
	}
}
