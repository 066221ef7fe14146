/*
 * Stand-in for the UI-control suite's painter of skin elements: fills the bounds in the element's
 * back colour.
 */
using DevExpress.Utils.Drawing;

namespace DevExpress.Skins {
	public partial class SkinElementPainter : ObjectPainter {
		public static readonly SkinElementPainter Default = new SkinElementPainter();
		public override void DrawObject(ObjectInfoArgs e) {
			SkinElementInfo info = (SkinElementInfo)e;
			if(info.Element != null)
				e.Cache.FillRectangle(e.Cache.GetSolidBrush(info.Element.Color.BackColor), info.Bounds);
		}
	}
}
