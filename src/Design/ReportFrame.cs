/*
 * Design view of a report: lays the report's bands out one under another, each under a caption and
 * between the page margins, at the zoom of the ZoomService, and converts between screen pixels,
 * the view's client pixels and the report units of any control. The panel inside it paints the
 * bands and takes the mouse and the drags; the rulers above and beside it follow the layout (the
 * one above follows the vertical bands when they scroll).
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using DevExpress.XtraReports.Design.Ruler;
using DevExpress.XtraReports.Design.Snapping;
using DevExpress.XtraReports.Design.Splitting;
using DevExpress.XtraReports.Design.View;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	[ToolboxItem(false)]
	public partial class ReportFrame : UserControl, IBandViewInfoService {
		/// <summary>
		/// Height in view pixels of the caption strip above each band; it is added unscaled, so
		/// captions keep this height at any zoom.
		/// </summary>
		internal const int CaptionHeight = 20;
		/// <summary>
		/// Gap in pixels between the panel's top-left corner and the page; GetContentSize adds it
		/// on both sides, and ScrollToControl leaves it before the control it scrolls to.
		/// </summary>
		internal const int Indent = 10;
		readonly IDesignerHost host;
		readonly FramePanel framePanel;
		readonly HRuler hRuler;
		readonly VRuler vRuler;
		/// <summary>
		/// Cached band layout in panel client pixels, null until BandViewInfos first asks for it;
		/// InvalidateViewInfo clears it, so the next read recomputes it with the current scroll
		/// position and zoom.
		/// </summary>
		BandViewInfo[] viewInfos;

		public ReportFrame(IDesignerHost host) {
			this.host = host;
			// WinForms docks the last added control first, so the top ruler takes the full width,
			// the left ruler sits under it and the panel fills the rest.
			framePanel = new FramePanel(this, host) { Dock = DockStyle.Fill };
			vRuler = new VRuler(this) { Dock = DockStyle.Left };
			hRuler = new HRuler(this) { Dock = DockStyle.Top };
			Controls.Add(framePanel);
			Controls.Add(vRuler);
			Controls.Add(hRuler);
		}
		public XtraReport Report { get { return host.RootComponent as XtraReport; } }
		public FramePanel FramePanel { get { return framePanel; } }
		public Control ScrollPanel { get { return framePanel; } }
		public HRuler HRuler { get { return hRuler; } }
		public VRuler VRuler { get { return vRuler; } }
		internal IDesignerHost Host { get { return host; } }
		internal ZoomService Zoom { get { return ZoomService.GetInstance(host); } }
		internal SplitService SplitService { get { return host.GetService(typeof(SplitService)) as SplitService; } }
		/// <summary>
		/// The section's left edge is the page's left edge in panel pixels: with vertical bands,
		/// the first band's left minus the left margin, so the ruler moves with the vertical-band
		/// scroll bar; otherwise Indent plus AutoScrollPosition.X, which is negative when scrolled
		/// (Indent 10, scrolled 30 gives -20). Adding framePanel.Left moves it into this frame's
		/// coordinates, where the ruler lives.
		/// </summary>
		public void UpdateHRuler() {
			XtraReport report = Report;
			Point scroll = framePanel.AutoScrollPosition;
			int leftMargin = (int)Math.Round(Zoom.ToScaledPixels(report.Margins.Left, report.Dpi));
			VerticalBandViewInfo firstVerticalBand = BandViewInfos.OfType<VerticalBandViewInfo>().FirstOrDefault();
			int left = firstVerticalBand != null ? (int)Math.Round(firstVerticalBand.BandBoundsF.Left) - leftMargin : Indent + scroll.X;
			hRuler.SetSection(framePanel.Left + left, (int)Math.Round(Zoom.ToScaledPixels(report.PageWidth, report.Dpi)));
			hRuler.LeftMargin = leftMargin;
			hRuler.RightMargin = (int)Math.Round(Zoom.ToScaledPixels(report.Margins.Right, report.Dpi));
			hRuler.Invalidate();
		}
		public void UpdateVRuler() {
			// The offset maps the band tops, given in panel pixels, onto the ruler's own top.
			vRuler.SetSections(BandViewInfos, framePanel.Top - vRuler.Top);
			vRuler.Invalidate();
		}
		public Control View { get { return framePanel; } }
		public BandViewInfo[] ViewInfos { get { return BandViewInfos; } }
		public BandViewInfo[] BandViewInfos { get { return viewInfos ?? (viewInfos = CalculateViewInfos()); } }
		/// <summary>
		/// Bands are stacked from Indent plus the scroll offset: each non-vertical band gets a
		/// caption across the full page width, then its area between the margins. With a band of
		/// scaled height 50 and no scroll, the caption covers 10 to 30, the band 30 to 80, and the
		/// next caption starts at 80.
		/// </summary>
		BandViewInfo[] CalculateViewInfos() {
			List<BandViewInfo> result = new List<BandViewInfo>();
			XtraReport report = Report;
			Point scroll = framePanel.AutoScrollPosition;
			float left = Indent + scroll.X;
			float top = Indent + scroll.Y;
			float width = Zoom.ToScaledPixels(report.PageWidth, report.Dpi);
			float leftMargin = Zoom.ToScaledPixels(report.Margins.Left, report.Dpi);
			// Clamped so that margins wider than the page give an empty band area, not a negative
			// width.
			float bandWidth = Math.Max(0, width - leftMargin - Zoom.ToScaledPixels(report.Margins.Right, report.Dpi));
			float? verticalLeft = null;
			float verticalBottom = top;
			foreach(Band band in report.Bands) {
				// A collapsed band keeps its caption but takes no height.
				float height = band.Expanded ? Zoom.ToScaledPixels(band.HeightF, band.Dpi) : 0;
				// Consecutive vertical bands sit side by side in one row from the left margin,
				// each as wide as itself; verticalBottom keeps the lowest bottom the row reaches.
				if(band is VerticalBand) {
					if(verticalLeft == null)
						verticalLeft = left + leftMargin;
					VerticalBandViewInfo verticalInfo = CreateVerticalBandViewInfo((VerticalBand)band, height, verticalLeft.Value, top);
					verticalLeft += verticalInfo.BandWidth;
					verticalBottom = Math.Max(verticalBottom, verticalInfo.BandBoundsF.Bottom);
					result.Add(verticalInfo);
					continue;
				}
				// The first non-vertical band after a row of vertical bands starts below the row's
				// lowest bottom.
				if(verticalLeft != null) {
					verticalLeft = null;
					top = verticalBottom;
				}
				RectangleF caption = new RectangleF(left, top, width, CaptionHeight);
				top += CaptionHeight;
				result.Add(new BandViewInfo(band, caption, new RectangleF(left + leftMargin, top, bandWidth, height)));
				top += height;
			}
			return result.ToArray();
		}
		/// <summary>
		/// Repeats the layout's heights without the scroll offset, to size the panel's scroll area:
		/// Indent above and below, each non-vertical band's caption and height, the tallest
		/// vertical band once, and the tray strip when there are tray components. Two expanded
		/// bands of scaled height 50 and 100 give 20 + 70 + 120 = 210.
		/// </summary>
		internal Size GetContentSize() {
			XtraReport report = Report;
			float height = 2 * Indent;
			float verticalHeight = 0;
			foreach(Band band in report.Bands) {
				float bandHeight = CaptionHeight + (band.Expanded ? Zoom.ToScaledPixels(band.HeightF, band.Dpi) : 0);
				if(band is VerticalBand)
					verticalHeight = Math.Max(verticalHeight, bandHeight);
				else
					height += bandHeight;
			}
			height += verticalHeight;
			if(framePanel.GetTrayComponents().Count > 0)
				height += FramePanel.TrayHeight + ReportFrame.Indent;
			return new Size((int)Math.Ceiling(Zoom.ToScaledPixels(report.PageWidth, report.Dpi)) + 2 * Indent, (int)Math.Ceiling(height));
		}
		public BandViewInfo GetViewInfoByBand(Band band) {
			foreach(BandViewInfo viewInfo in BandViewInfos)
				if(viewInfo.Band == band)
					return viewInfo;
			return null;
		}
		/// <summary>
		/// The panel's hit bounds decide the match; the first band in layout order that contains
		/// the point wins.
		/// </summary>
		public BandViewInfo GetViewInfoByScreenPoint(PointF screenPoint) {
			PointF pt = ScreenToClient(screenPoint);
			foreach(BandViewInfo viewInfo in BandViewInfos)
				if(framePanel.GetHitBounds(viewInfo).Contains(pt))
					return viewInfo;
			return null;
		}
		/// <summary>
		/// Vertical distance picks the band and horizontal distance breaks ties; a point inside a
		/// band scores 0, and bottom and right edges are exclusive, hence the +1. For a band
		/// spanning 100 to 150, y = 150 scores 1 and y = 90 scores 10. Null only when there are no
		/// bands.
		/// </summary>
		public BandViewInfo GetNearestViewInfoByScreenPoint(PointF screenPoint) {
			PointF pt = ScreenToClient(screenPoint);
			BandViewInfo nearest = null;
			float minDistance = float.MaxValue, minXDistance = float.MaxValue;
			foreach(BandViewInfo viewInfo in BandViewInfos) {
				RectangleF bounds = viewInfo.BoundsF;
				float distance = pt.Y < bounds.Top ? bounds.Top - pt.Y : pt.Y >= bounds.Bottom ? pt.Y - bounds.Bottom + 1 : 0;
				float xDistance = pt.X < bounds.Left ? bounds.Left - pt.X : pt.X >= bounds.Right ? pt.X - bounds.Right + 1 : 0;
				if(distance < minDistance || distance == minDistance && xDistance < minXDistance) {
					minDistance = distance;
					minXDistance = xDistance;
					nearest = viewInfo;
				}
			}
			return nearest;
		}
		/// <summary>
		/// A band's origin is the top-left of its area below the caption; any other control's
		/// origin is its own client location; a band missing from the layout gives (0, 0).
		/// </summary>
		PointF GetClientOrigin(XRControl control) {
			if(control is Band band) {
				BandViewInfo viewInfo = GetViewInfoByBand(band);
				return viewInfo != null ? viewInfo.BandBounds.Location : PointF.Empty;
			}
			return GetControlClientBounds(control).Location;
		}
		public RectangleF GetControlClientBounds(XRControl xrControl) {
			return GetControlClientBounds(xrControl, GetViewInfoByBand(xrControl.Band));
		}
		/// <summary>
		/// Bounds are scaled to pixels and offset by the parent's client location, recursing up to
		/// the band area. If scaling leaves values unchanged, a control at (5, 5) inside a panel at
		/// (20, 10) in a band area at (30, 40) lands at (55, 55). Cross-band controls ignore the
		/// passed view info.
		/// </summary>
		public RectangleF GetControlClientBounds(XRControl xrControl, BandViewInfo viewInfo) {
			if(xrControl is XRCrossBandControl)
				return GetCrossBandClientBounds((XRCrossBandControl)xrControl);
			if(viewInfo == null)
				return RectangleF.Empty;
			if(xrControl is Band)
				return viewInfo.BandBounds;
			RectangleF bounds = Zoom.ToScaledPixels(xrControl.BoundsF, xrControl.Dpi);
			PointF origin = xrControl.Parent is Band || xrControl.Parent == null ? viewInfo.BandBounds.Location : GetControlClientBounds(xrControl.Parent, viewInfo).Location;
			bounds.Offset(origin);
			return bounds;
		}
		public RectangleF GetControlScreenBounds(XRControl xrControl) {
			return ClientToScreen(GetControlClientBounds(xrControl));
		}
		public RectangleF GetControlScreenBounds(XRControl xrControl, BandViewInfo viewInfo) {
			return ClientToScreen(GetControlClientBounds(xrControl, viewInfo));
		}
		/// <summary>
		/// A point in a band's hit area but outside its band area, such as the caption, selects the
		/// band itself.
		/// </summary>
		public XRControl GetControlByScreenPoint(PointF screenPoint) {
			BandViewInfo viewInfo = GetViewInfoByScreenPoint(screenPoint);
			if(viewInfo == null)
				return null;
			PointF pt = ScreenToClient(screenPoint);
			if(!viewInfo.BandBounds.Contains(pt))
				return viewInfo.Band;
			return FindControl(viewInfo.Band, pt, viewInfo) ?? viewInfo.Band;
		}
		/// <summary>
		/// Children are scanned from the last, which paints on top, and the search descends to the
		/// deepest control that contains the point.
		/// </summary>
		XRControl FindControl(XRControl parent, PointF pt, BandViewInfo viewInfo) {
			for(int i = parent.Controls.Count - 1; i >= 0; i--) {
				XRControl control = parent.Controls[i];
				if(GetControlClientBounds(control, viewInfo).Contains(pt))
					return FindControl(control, pt, viewInfo) ?? control;
			}
			return null;
		}
		public void StartBandHeightChanging(BandViewInfo viewInfo) {
			framePanel.StartSizing(viewInfo);
		}
		public void StartWidthChanging(BandViewInfo viewInfo) {
			// With right-to-left layout the band's width is dragged at the left margin instead of
			// the right.
			hRuler.State = viewInfo.RightToLeftLayout ? RulerState.LeftMarginChanged : RulerState.RightMarginChanged;
			SplitService?.Start(new VertBandLogic(this, Zoom, viewInfo), framePanel, true);
		}
		public PointF SnapBandPoint(PointF basePoint, Band band, XRControl primaryControl, XRControl[] controls) {
			return SnappingHelper.SnapRectLocation(basePoint, band, primaryControl, controls, host);
		}
		/// <summary>
		/// The cache is cleared first so that the content size, the vertical-band scrolling and
		/// both rulers all read the fresh layout.
		/// </summary>
		public void InvalidateViewInfo() {
			viewInfos = null;
			framePanel.ResetSelectionItems();
			framePanel.AutoScrollMinSize = GetContentSize();
			UpdateVerticalBandScrolling();
			framePanel.Invalidate();
			UpdateHRuler();
			UpdateVRuler();
		}
		public new void Invalidate() {
			framePanel.Invalidate();
		}
		/// <summary>
		/// Rounding outward and growing by 2 pixels on each side also repaints pixels on and just
		/// beyond the fractional edges.
		/// </summary>
		public void Invalidate(RectangleF rect) {
			framePanel.Invalidate(Rectangle.Inflate(Rectangle.Ceiling(rect), 2, 2));
		}
		public void UpdateView() {
			InvalidateViewInfo();
			// Update paints the invalidated region right away instead of waiting for the next
			// paint message.
			framePanel.Update();
		}
		public void InvalidateControlView(XRControl xrcontrol) {
			Invalidate(GetControlClientBounds(xrcontrol));
		}
		public PointF ScreenToControlView(PointF screenPoint, XRControl control) {
			PointF pt = ScreenToClient(screenPoint);
			PointF origin = GetClientOrigin(control);
			return new PointF(pt.X - origin.X, pt.Y - origin.Y);
		}
		public PointF ControlViewToScreen(PointF point, XRControl control) {
			PointF origin = GetClientOrigin(control);
			return ClientToScreen(new PointF(point.X + origin.X, point.Y + origin.Y));
		}
		public RectangleF ControlViewToScreen(RectangleF rect, XRControl control) {
			return new RectangleF(ControlViewToScreen(rect.Location, control), rect.Size);
		}
		/// <summary>
		/// The point is in the control's own units, relative to the control; it is scaled to pixels
		/// and then shifted by the control's client origin.
		/// </summary>
		public PointF ControlToClient(PointF point, XRControl control) {
			PointF origin = GetClientOrigin(control);
			PointF pt = Zoom.ToScaledPixels(point, control.Dpi);
			return new PointF(pt.X + origin.X, pt.Y + origin.Y);
		}
		public RectangleF ControlToClient(RectangleF rect, XRControl control) {
			return new RectangleF(ControlToClient(rect.Location, control), Zoom.ToScaledPixels(rect, control.Dpi).Size);
		}
		/// <summary>
		/// Reverses ControlToClient for a rectangle: screen to client, minus the control's origin,
		/// then scaled back to the control's units.
		/// </summary>
		public RectangleF ScreenToControl(RectangleF screenRect, XRControl control) {
			RectangleF rect = ScreenToClient(screenRect);
			PointF origin = GetClientOrigin(control);
			rect.Offset(-origin.X, -origin.Y);
			return Zoom.FromScaledPixels(rect, control.Dpi);
		}
		/// <summary>
		/// AutoScrollPosition reads negative but is set positive, so bounds minus scroll is the
		/// position in the content. Scrolled 200 down, a control at client top 500 sits at content
		/// 700 and the panel is scrolled to 690. The layout is then recomputed because it holds
		/// scroll-dependent positions.
		/// </summary>
		public void ScrollToControl(XRControl control) {
			Rectangle bounds = Rectangle.Round(GetControlClientBounds(control));
			Rectangle client = framePanel.ClientRectangle;
			if(client.Contains(bounds))
				return;
			Point scroll = framePanel.AutoScrollPosition;
			framePanel.AutoScrollPosition = new Point(Math.Max(0, bounds.Left - scroll.X - Indent), Math.Max(0, bounds.Top - scroll.Y - Indent));
			InvalidateViewInfo();
		}
		/// <summary>
		/// Client pixels here are the panel's; the scroll offset is already inside the layout, so
		/// only the panel's screen origin is subtracted.
		/// </summary>
		public PointF ScreenToClient(PointF pt) {
			Point origin = framePanel.PointToScreen(Point.Empty);
			return new PointF(pt.X - origin.X, pt.Y - origin.Y);
		}
		public RectangleF ScreenToClient(RectangleF rect) {
			return new RectangleF(ScreenToClient(rect.Location), rect.Size);
		}
		public PointF ClientToScreen(PointF pt) {
			Point origin = framePanel.PointToScreen(Point.Empty);
			return new PointF(pt.X + origin.X, pt.Y + origin.Y);
		}
		public RectangleF ClientToScreen(RectangleF rect) {
			return new RectangleF(ClientToScreen(rect.Location), rect.Size);
		}
		/// <summary>
		/// Selection rules pass through unchanged.
		/// </summary>
		public SelectionRules SelectionRulesToControl(SelectionRules selectionRules) {
			return selectionRules;
		}
	}
}
