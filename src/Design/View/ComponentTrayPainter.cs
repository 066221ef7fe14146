/*
 * Fills the strip that holds non-visual components and supplies the text color drawn on it. The
 * flat painter fills with the system control color and the Office 2003 painter only swaps in a
 * palette color, while the skin painter draws the tray skin element of the given look and feel.
 */
using DevExpress.Skins;
using DevExpress.Utils.Drawing;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;

namespace DevExpress.XtraReports.Design.View {
	public abstract class ComponentTrayPainter {
		public abstract void DrawObject(GraphicsCache cache, Rectangle bounds);
		public virtual Color GetForeColor() {
			return Control.DefaultForeColor; 
		}
	}

	public class ComponentTrayPainterFlat : ComponentTrayPainter {
		public override void DrawObject(GraphicsCache cache, Rectangle bounds) {
			cache.FillRectangle(cache.GetSolidBrush(GetBackgroundColor()), bounds);
		}
		public virtual Color GetBackgroundColor() { return SystemColors.Control; }
	}
	public class ComponentTrayPainterOffice2003 : ComponentTrayPainterFlat {
		public override Color GetBackgroundColor() {
			return Office2003PaintHelper.Colors.ComponentTrayBackground;
		}
	}

	public class ComponentTrayPainterSkin : ComponentTrayPainter {
		UserLookAndFeel lookAndFeel;
		public ComponentTrayPainterSkin(UserLookAndFeel lookAndFeel) {
			this.lookAndFeel = lookAndFeel;
		}
		public override void DrawObject(GraphicsCache cache, Rectangle bounds) {
			SkinPaintHelper.DrawSkinElement(lookAndFeel, cache, ReportsSkins.SkinComponentTrayBackground, bounds);
		}
		/// <summary>
		/// Takes the fore color named by the tray skin element and resolves it through the skin's
		/// system colors.
		/// </summary>
		public override Color GetForeColor() {
			SkinElement element = SkinPaintHelper.GetSkinElement(lookAndFeel, ReportsSkins.SkinComponentTrayBackground);
			return ReportsSkins.GetSkin(lookAndFeel).GetSystemColor(element.Color.ForeColor);
		}
	}
}
