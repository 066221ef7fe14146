/*
 * Paints the report's cross-band lines and boxes onto one band's design view. DrawContent gets the
 * band's client bounds from the band-view info service and then walks every cross-band control,
 * each reduced to two 1-unit strips at its left and right edges. Each strip is filled in the
 * contour color where it overlaps the band. A line or box border is then stroked with the clip set
 * to the band, so a control spanning several bands is drawn piece by piece as each band paints.
 */
namespace DevExpress.XtraReports.Design.View
{
	using System;
	using System.Drawing;
	using DevExpress.Utils.Drawing;
	using DevExpress.XtraPrinting;
	using DevExpress.XtraPrinting.Native;
	using DevExpress.XtraReports.UI;

	public class VerticalBandViewPainter : BandViewPainter
	{
		public VerticalBandViewPainter(IServiceProvider serviceProvider, PrintingSystem printingSystem) : base(serviceProvider, printingSystem)
		{
		}
		/// <summary>
		/// The base content is painted first so that the contour strips and cross-band strokes land
		/// on top of it; the brush comes from the cache and is not disposed here.
		/// </summary>
		protected override void DrawContent(IGraphicsCache cache)
		{
			base.DrawContent(cache);
			Brush ib = cache.GetSolidBrush(BandColors.ContourColor);
			IBandViewInfoService serv = designerHost.GetService<IBandViewInfoService>();
			RectangleF bandBounds = serv.GetControlClientBounds(Band);
			EnumCrossBandContols(serv, (c, r1, r2) => {
				TryFillRectangle(cache, ib, serv, bandBounds, r1);
				TryFillRectangle(cache, ib, serv, bandBounds, r2);
				if(c is XRCrossBandLine)
					DrawLine(cache, (XRCrossBandLine)c, bandBounds, r1, r2);
				else if(c is XRCrossBandBox)
					DrawBox(cache, (XRCrossBandBox)c, bandBounds, r1, r2);
			});
		}
		void DrawLine(IGraphicsCache cache, XRCrossBandLine line, RectangleF bandBounds, RectangleF r1, RectangleF r2)
		{
			// The union spans the whole control width: for strips at X=10 and X=13, both 1 wide,
			// it runs from 10 to 14, so the pen is 4 wide and centered at X=12. Nothing is drawn
			// when the control misses this band.
			RectangleF r = RectangleF.Union(r1, r2);
			if(!r.IntersectsWith(bandBounds))
				return;
			PerformClip((GraphicsCache)cache, bandBounds, () => {
				DrawLine(cache, r, line.GetEffectiveForeColor(), line.LineStyle);
			});
		}
		/// <summary>
		/// Restoring the clip in finally keeps a throwing callback from leaving the cache clipped
		/// to the band.
		/// </summary>
		void PerformClip(GraphicsCache cache, RectangleF clip, Action callback)
		{
			GraphicsClipState state = cache.SaveAndSetClip(clip, true);
			try
			{
				callback();
			}
			finally
			{
				cache.RestoreClipRelease(state);
			}
		}
		static void DrawLine(IGraphicsCache cache, RectangleF r, Color color, System.Drawing.Drawing2D.DashStyle lineStyle)
		{
			using(Pen pen = new Pen(color, r.Width))
			{
				VisualBrick.SetPenStyle(pen, lineStyle);
				pen.Alignment = System.Drawing.Drawing2D.PenAlignment.Center;
				DrawLine(cache, r, pen);
			}
		}
		static void DrawLine(IGraphicsCache cache, RectangleF r, Pen pen)
		{
			// Only the horizontal center and the full height of r are used, so the stroke is
			// always vertical and r's width matters only through the pen.
			float centerX = (r.Left + r.Right) / 2;
			cache.DrawLine(pen, new PointF(centerX, r.Top), new PointF(centerX, r.Bottom));
		}
		void DrawBox(IGraphicsCache cache, XRCrossBandBox box, RectangleF bandBounds, RectangleF r1, RectangleF r2)
		{
			float borderWidth = ZoomService.ToScaledPixels(box.BorderWidth, GraphicsDpi.Pixel);
			// The left strip is widened to the scaled border width, and the right strip is rebuilt
			// to end at the control's right edge: with a border width of 3 and a right strip at
			// X=100, it becomes X=98 to 101.
			r1.Width = borderWidth;
			r2 = new RectangleF(r2.Right - borderWidth, r2.Top, borderWidth, r2.Height);
			bool drawLeft = box.Borders.HasFlag(BorderSide.Left) && r1.IntersectsWith(bandBounds);
			bool drawRight = box.Borders.HasFlag(BorderSide.Right) && r2.IntersectsWith(bandBounds);
			if(!drawLeft && !drawRight)
				return;
			var borderColor = box.GetEffectiveBorderColor();
			System.Drawing.Drawing2D.DashStyle borderDashStyle = VisualBrick.ConvertDashStyle(box.GetEffectiveBorderDashStyle());
			using(Pen pen = new Pen(borderColor, borderWidth)) {
				VisualBrick.SetPenStyle(pen, borderDashStyle);
				pen.Alignment = System.Drawing.Drawing2D.PenAlignment.Center;
				PerformClip((GraphicsCache)cache, bandBounds, () => {
					if(drawLeft)
						DrawLine(cache, r1, pen);
					if(drawRight)
						DrawLine(cache, r2, pen);
				});
			}
		}
		/// <summary>
		/// Clips the strip to the band before filling it, so only the part inside this band is
		/// painted; DrawContent ignores the result.
		/// </summary>
		bool TryFillRectangle(IGraphicsCache cache, Brush brush, IBandViewInfoService serv, RectangleF bandBounds, RectangleF r)
		{
			if(r.IntersectsWith(bandBounds))
			{
				RectangleF intersectedRect = RectangleF.Intersect(r, bandBounds);
				cache.FillRectangle(brush, intersectedRect);
				return true;
			}
			return false;
		}
		void EnumCrossBandContols(IBandViewInfoService serv, Action<XRCrossBandControl, RectangleF, RectangleF> callback)
		{
			foreach(XRCrossBandControl cbControl in Report.CrossBandControls)
			{
				RectangleF r = serv.GetControlClientBounds(cbControl);
				// Each control yields two strips one unit wide at its left and right edges, and
				// the callers derive lines and borders from these rather than from the full
				// bounds.
				const float width = 1;
				RectangleF r1 = new RectangleF(r.Left, r.Top, width, r.Height);
				RectangleF r2 = new RectangleF((r.Right - width), r.Top, width, r.Height);
				callback(cbControl, r1, r2);
			}
		}
	}
}
