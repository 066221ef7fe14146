/*
 * Paints the designer's edit panel in two ways: with a flat frame in a system color, or with the
 * printing skin's page border element. Both painters then fill the panel bounds with the band view
 * background color through the shared base method. EditPanelViewInfo supplies the geometry. Its
 * border bounds come from the panel bounds and the margins. The frame is drawn before the fill, so
 * the fill paints over any part of the frame that lies inside the panel bounds.
 */
namespace DevExpress.XtraReports.Design {
	using System.Drawing;
	using System.Drawing.Printing;
	using DevExpress.Skins;
	using DevExpress.Utils.Drawing;
	using DevExpress.XtraReports.UI;
	using DevExpress.XtraReports.UserDesigner;
	using DevExpress.XtraPrinting;

	public abstract class EditPanelPainterBase {
		public abstract void DrawObject(EditPanelViewInfo viewInfo, GraphicsCache cache);
		protected void DrawBackground(EditPanelViewInfo viewInfo, GraphicsCache cache) {
			cache.FillRectangle(cache.GetSolidBrush(DevExpress.XtraReports.Design.View.BandViewPainterBase<DevExpress.XtraReports.Design.View.IBandViewInfo>.BackColor), viewInfo.Bounds);
		}
	}

	public class EditPanelPainter : EditPanelPainterBase {
		public override void DrawObject(EditPanelViewInfo viewInfo, GraphicsCache cache) {
			DrawBorders(cache, viewInfo.BorderBounds, cache.GetSolidBrush(System.Drawing.SystemColors.ControlDarkDark));
			DrawBackground(viewInfo, cache);
		}
		/// <summary>
		/// Fills four one-pixel strips along the rectangle's inner edges. A 100x50 rectangle at 0,0
		/// gets rows at y 0 and y 49 and columns at x 0 and x 99.
		/// </summary>
		void DrawBorders(DevExpress.Utils.Drawing.IGraphicsCache cache, Rectangle rect, Brush brush) {
			cache.FillRectangle(brush, new Rectangle(rect.X, rect.Y, rect.Width, 1));
			cache.FillRectangle(brush, new Rectangle(rect.X, rect.Bottom - 1, rect.Width, 1));
			cache.FillRectangle(brush, new Rectangle(rect.X, rect.Y, 1, rect.Height));
			cache.FillRectangle(brush, new Rectangle(rect.Right - 1, rect.Y, 1, rect.Height));
		}
	}

	public class EditPanelPainterSkin : EditPanelPainterBase {
		DevExpress.LookAndFeel.UserLookAndFeel lookAndFeel;
		public EditPanelPainterSkin(DevExpress.LookAndFeel.UserLookAndFeel lookAndFeel) {
			this.lookAndFeel = lookAndFeel;
		}
		public override void DrawObject(EditPanelViewInfo viewInfo, GraphicsCache cache) {
			SkinHelperBase skinHelper = new SkinHelperBase(SkinProductId.Printing);
			SkinElementInfo info;
			info = skinHelper.GetSkinElementInfo(lookAndFeel, "PageBorder", viewInfo.BorderBounds);
			info.AllowBorderParts();
			DevExpress.Utils.Drawing.ObjectPainter.DrawObject(cache, DevExpress.Skins.SkinElementPainter.Default, info);
			DrawBackground(viewInfo, cache);
		}
	}

	public class EditPanelViewInfo {
		/// <summary>
		/// The margins are set only in the constructor. Bounds can change later. BorderBounds is
		/// recomputed from both on every read, through RectHelper.InflateRect.
		/// </summary>
		Margins borders;

		public System.Drawing.Rectangle Bounds { get; set; }
		public Rectangle BorderBounds {
			get { return DevExpress.XtraPrinting.Native.RectHelper.InflateRect(Bounds, borders.Left, borders.Top, borders.Right, borders.Bottom); }
		}
		public EditPanelViewInfo(Rectangle bounds, Margins borders) {
			Bounds = bounds;
			this.borders = borders;
		}
	}
}
