/*
 * Zoom of the design view: converts between report units of a given DPI and screen pixels at the
 * current zoom factor, zooms in and out by steps of a tenth (never below a tenth), and tells when
 * the factor changes.
 */
using System;
using System.ComponentModel.Design;
using System.Drawing;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.Design {
	public class ZoomService {
		/// <summary>
		/// Returns the provider's registered instance. Otherwise it creates one and registers it
		/// when the provider offers an IServiceContainer, so later calls share one zoom factor.
		/// Without a container, each call returns a new instance that starts at 1.
		/// </summary>
		public static ZoomService GetInstance(IServiceProvider servProvider) {
			ZoomService service = servProvider.GetService(typeof(ZoomService)) as ZoomService;
			if(service == null) {
				service = new ZoomService();
				IServiceContainer container = servProvider.GetService(typeof(IServiceContainer)) as IServiceContainer;
				if(container != null)
					container.AddService(typeof(ZoomService), service);
			}
			return service;
		}
		const float ZoomStep = 0.1f;
		const float MinZoomFactor = 0.1f;
		/// <summary>
		/// At 1, report units are drawn at plain pixel scale. ZoomBy keeps the factor at 0.1 or
		/// more.
		/// </summary>
		float zoomFactor = 1f;
		public event EventHandler ZoomChanged;
		public float ZoomFactor {
			get { return zoomFactor; }
			set {
				// ZoomChanged fires only when the value really changes.
				if(value == zoomFactor)
					return;
				zoomFactor = value;
				ZoomChanged?.Invoke(this, EventArgs.Empty);
			}
		}
		/// <summary>
		/// Each step is a tenth. From 1, ZoomBy(-3) gives about 0.7 and ZoomBy(2) about 1.2. From
		/// 0.2, ZoomBy(-5) would give -0.3 and is held at 0.1.
		/// </summary>
		public void ZoomBy(float steps) {
			ZoomFactor = Math.Max(MinZoomFactor, ZoomFactor + ZoomStep * steps);
		}
		/// <summary>
		/// Rescales from dpi to GraphicsDpi.Pixel and applies the zoom. With dpi equal to
		/// GraphicsDpi.Pixel and a zoom of 2, a value of 50 becomes 100.
		/// </summary>
		public float ToScaledPixels(float value, float dpi) {
			return value * zoomFactor * GraphicsDpi.Pixel / dpi;
		}
		public RectangleF ToScaledPixels(RectangleF rect, float dpi) {
			return new RectangleF(ToScaledPixels(rect.X, dpi), ToScaledPixels(rect.Y, dpi), ToScaledPixels(rect.Width, dpi), ToScaledPixels(rect.Height, dpi));
		}
		public SizeF ToScaledPixels(SizeF size, float dpi) {
			return new SizeF(ToScaledPixels(size.Width, dpi), ToScaledPixels(size.Height, dpi));
		}
		public PointF ToScaledPixels(PointF point, float dpi) {
			return new PointF(ToScaledPixels(point.X, dpi), ToScaledPixels(point.Y, dpi));
		}
		/// <summary>
		/// The exact inverse of ToScaledPixels. With dpi equal to GraphicsDpi.Pixel and a zoom of
		/// 2, 100 pixels give 50 units.
		/// </summary>
		public float FromScaledPixels(float value, float dpi) {
			return value * dpi / (GraphicsDpi.Pixel * zoomFactor);
		}
		/// <summary>
		/// Math.Round rounds halves to even, so 2.5 becomes 2 and 3.5 becomes 4.
		/// </summary>
		public int FromScaledPixels(int value, float dpi) {
			return (int)Math.Round(FromScaledPixels((float)value, dpi));
		}
		public RectangleF FromScaledPixels(RectangleF rect, float dpi) {
			return new RectangleF(FromScaledPixels(rect.X, dpi), FromScaledPixels(rect.Y, dpi), FromScaledPixels(rect.Width, dpi), FromScaledPixels(rect.Height, dpi));
		}
		public PointF FromScaledPixels(PointF point, float dpi) {
			return new PointF(FromScaledPixels(point.X, dpi), FromScaledPixels(point.Y, dpi));
		}
	}
}
