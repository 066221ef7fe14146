/*
 * Stand-in for the vertical grid library's layout of a row holding sub-property rows: the content
 * rectangle of its value cell.
 */
using System.Drawing;

namespace DevExpress.XtraVerticalGrid.ViewInfo {
	public partial class PGridContainerEditorRowViewInfo : BaseRowViewInfo {
		public PGridContainerEditorRowViewInfo(Rectangle captionBounds, Rectangle valueBounds) : base(captionBounds, valueBounds) {
		}
		public Rectangle GetContentRectangle(bool includeButtons) {
			return Rectangle.Inflate(ValueBounds, -2, -2);
		}
	}
}
