/*
 * A contract for the band view service of a report design surface. It exposes the view control and
 * arrays of band view infos, and it finds controls and view infos at screen points. It converts
 * points and rectangles between screen, client, control and control-view coordinates. Several
 * bounds methods come in two overloads, one taking a view info and one without. It also starts
 * band height and width changes, scrolls to a control, and invalidates or updates the view.
 */
#region Using directives

using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using System.Drawing;
using DevExpress.XtraReports.Design.View;
using System.Windows.Forms.Design;
using ContentAlignment = DevExpress.XtraPrinting.BrickAlignment;

#endregion

namespace DevExpress.XtraReports.Design {
public interface IBandViewInfoService {
	Control View { get; }
	BandViewInfo[] ViewInfos { get; }
	BandViewInfo[] BandViewInfos { get; }
	RectangleF GetControlClientBounds(XRControl xrControl, BandViewInfo viewInfo);
	RectangleF GetControlClientBounds(XRControl xrControl);
	RectangleF GetControlScreenBounds(XRControl xrControl, BandViewInfo viewInfo);
	RectangleF GetControlScreenBounds(XRControl xrControl);
	XRControl GetControlByScreenPoint(PointF screenPoint);
	BandViewInfo GetViewInfoByBand(Band band);
	BandViewInfo GetViewInfoByScreenPoint(PointF screenPoint);
	BandViewInfo GetNearestViewInfoByScreenPoint(PointF pt);
	void StartBandHeightChanging(BandViewInfo viewInfo);
	void StartWidthChanging(BandViewInfo viewInfo);
	/// <summary>
	/// Snaps a point within a band, given the primary control and the full set of controls
	/// involved.
	/// </summary>
	PointF SnapBandPoint(PointF basePoint, Band band, XRControl primaryControl, XRControl[] controls);
	void InvalidateViewInfo();
	void Invalidate();
	void Invalidate(RectangleF rect);
	void UpdateView();
	void InvalidateControlView(XRControl xrcontrol);
	PointF ScreenToControlView(PointF screenPoint, XRControl control);
	PointF ControlViewToScreen(PointF point, XRControl control);
	PointF ControlToClient(PointF point, XRControl control);
	RectangleF ScreenToControl(RectangleF screenRect, XRControl control);
	RectangleF ControlViewToScreen(RectangleF rect, XRControl control);
	RectangleF ControlToClient(RectangleF rect, XRControl control);
	void ScrollToControl(XRControl control);
	PointF ScreenToClient(PointF pt);
	RectangleF ScreenToClient(RectangleF rect);
	PointF ClientToScreen(PointF pt);
	RectangleF ClientToScreen(RectangleF rect);
	SelectionRules SelectionRulesToControl(SelectionRules selectionRules);
}
}
