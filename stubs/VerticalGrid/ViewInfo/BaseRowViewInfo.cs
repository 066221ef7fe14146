/*
 * Stand-in for the vertical grid library's layout of a row: its caption and value rectangles.
 */
using System.Drawing;

namespace DevExpress.XtraVerticalGrid.ViewInfo {
	public partial class BaseRowViewInfo {
		public BaseRowViewInfo(Rectangle captionBounds, Rectangle valueBounds) {
			CaptionBounds = captionBounds;
			ValueBounds = valueBounds;
		}
		public Rectangle CaptionBounds { get; private set; }
		public Rectangle ValueBounds { get; private set; }
	}
}
