/*
 * Stand-in for the UI-control suite's layout panel contract: the scale factor the panel is shown at.
 */
using System.Drawing;

namespace DevExpress.Utils.Layout {
	public interface IXtraLayoutPanel {
		SizeF ScaleFactorSz { get; }
	}
}
