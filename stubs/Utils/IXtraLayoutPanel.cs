/*
 * Stand-in for the utilities' contract of a layout panel that knows its scale factor.
 */
using System.Drawing;

namespace DevExpress.Utils {
	public interface IXtraLayoutPanel {
		SizeF ScaleFactorSz { get; }
	}
}
