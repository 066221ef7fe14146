/*
 * Keeps one horizontal scrollbar for each report, root or nested, that holds vertical bands, so
 * bands wider than the printable width can be scrolled sideways. UpdateScrollValues syncs the set
 * of scrollbars with the reports: it removes scrollbars whose report lost its vertical bands,
 * creates missing ones, and sets their range. UpdateScrollBounds then positions only scrollbars
 * that already exist, placing each under its report's bands and showing it only when the bands
 * overflow. During scrolling, each vertical band view info is shifted by the difference between
 * the new value and the last value recorded in shownValues, and the rulers and panel are
 * repainted. Scroll events are detached while values or bounds are set in code and attached again
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Data.Utils;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Internal;
using System.Drawing;
using DevExpress.XtraReports.Design.View;
using DevExpress.XtraReports.UI;
using System.Windows.Forms;
using ScrollEventArgs = System.Windows.Forms.ScrollEventArgs;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;
using DevExpress.Utils;

namespace DevExpress.XtraReports.Design.VerticalBandScrolling {
	internal class VerticalBandScrollService : IVerticalBandScrollService, IDisposable {
		/// <summary>
		/// The bar's height in pixels; SetBoundsHeight places the bar along the bottom edge of the
		/// band area.
		/// </summary>
		const int HScrollHeight = 19;
		/// <summary>
		/// The scrollbar is the key; finding a report's scrollbar (GetScroll) is a linear search
		/// over the values.
		/// </summary>
		readonly Dictionary<FluentScrollbar, XtraReportBase> scrollBandContainer = new Dictionary<FluentScrollbar, XtraReportBase>();
		/// <summary>
		/// The value last applied to the view infos; OnScrolling measures each scroll step from it.
		/// </summary>
		readonly Dictionary<FluentScrollbar, int> shownValues = new Dictionary<FluentScrollbar, int>();
		readonly IReportDesigner designer;
		readonly ZoomService zoomService;
		protected IServiceProvider ServiceProvider { get; }
		float Dpi {
			get { return this.designer.RootReport.Dpi; }
		}
		bool IsRightToLeft {
			get { return this.designer.RootReport.RightToLeftLayoutActual; }
		}

		public VerticalBandScrollService(IServiceProvider servProvider, IReportDesigner designer) {
			this.ServiceProvider = servProvider;
			this.designer = designer;
			this.zoomService = ZoomService.GetInstance(servProvider);
		}
		public void UpdateScrollBounds() {
			IBandViewInfoService bandViewService = this.ServiceProvider.GetService<IBandViewInfoService>();
			IEnumerable<VerticalBandViewInfo> allViewInfos = bandViewService.ViewInfos.OfType<VerticalBandViewInfo>();
			foreach(var handlePair in scrollBandContainer) {
				var scroll = handlePair.Key;
				List<VerticalBand> bands = new List<VerticalBand>(handlePair.Value.VerticalBands);
				UnsubscribeEvents(scroll);
				// Only the view infos of bands that belong to this scrollbar's report are used to
				// place it.
				SetScrollBounds(scroll, allViewInfos.Where(x => bands.Contains(x.Band)));
				SubscribeEvents(scroll);
			}
		}
		IEnumerable<XtraReportBase> AllReports() {
			return ((Band)designer.RootReport).EnumBandsRecursive().OfType<XtraReportBase>();
		}
		public virtual void Deactivate() {
			foreach(FluentScrollbar scroll in scrollBandContainer.Keys)
				scroll.Deactivate();
		}
		public void UpdateScrollValues() {
			// Only reports with at least one vertical band get a scrollbar.
			List<XtraReportBase> reports = new List<XtraReportBase>(AllReports().Where(x =>x.VerticalBands.Count() > 0));
			// ToArray materializes the list first, because RemoveScroll changes the dictionary,
			// and enumerating it lazily while removing would throw.
			var scrollHandle = scrollBandContainer.Where(x=>!reports.Contains(x.Value)).Select(x=>x.Key).ToArray();
			foreach(var scroll in scrollHandle)
				RemoveScroll(scroll);
			foreach(var report in reports) {
				FluentScrollbar scroll = GetScroll(report);
				if(scroll != null) {
					UnsubscribeEvents(scroll);
					SetScrollValue(scroll, report.VerticalBands);
				} else {
					UserLookAndFeel lookAndFeel = ServiceProvider.GetLookAndFeel();
					scroll = CreateScroll(lookAndFeel);
					// CreateScroll returns null when no band view service is available, and the
					// report is then skipped.
					if(scroll == null) continue;
					scrollBandContainer.Add(scroll, report);
					SetScrollValue(scroll, report.VerticalBands);
				}
				// The value is recorded after it is set in code, so the next user scroll gives a
				// delta from this position and not from a stale one.
				shownValues[scroll] = scroll.Value;
				SubscribeEvents(scroll);
			}
		}
		public float GetScrollOffsetOf(VerticalBand band) {
			FluentScrollbar scroll = band != null && band.Report != null ? GetScroll(band.Report) : null;
			return scroll == null ? 0 : scroll.GetValue(IsRightToLeft);
		}
		FluentScrollbar GetScroll(XtraReportBase rep) {
			// When no report matches, the default pair is returned, whose Key is null.
			return scrollBandContainer.FirstOrDefault(x=>x.Value == rep).Key;
		}
		void SetScrollInitialValue(FluentScrollbar scroll) {
			// Right-to-left layouts start at the far end. For example, Maximum 800 and LargeChange
			// 501 give 300.
			scroll.Value = IsRightToLeft ? Math.Max(0, scroll.Maximum - scroll.LargeChange + 1) : 0;
		}
		List<VerticalBandViewInfo> GetViewInfos(FluentScrollbar scroll) {
			XtraReportBase rep;
			var result = scrollBandContainer.TryGetValue(scroll, out rep);
			return result ? GetViewInfos(new List<VerticalBand>(rep.VerticalBands)) : null;
		}
		List<VerticalBandViewInfo> GetViewInfos(List<VerticalBand> bands) {
			var bandViewService = ServiceProvider.GetService<IBandViewInfoService>();
			var allViewInfos = bandViewService.ViewInfos.OfType<VerticalBandViewInfo>();
			return allViewInfos.Where(x => x.Band != null && bands.Contains(x.Band)).ToList();
		}
		void SubscribeEvents(FluentScrollbar scrollBar) {
			if(scrollBar == null) return;
			scrollBar.Scroll += OnScrolling;
			scrollBar.TopLevelDemand += OnScrollTopLevelDemand;
		}
		IWin32Window OnScrollTopLevelDemand() {
			var service = ServiceProvider.GetService<IUIService>();
			return service == null? null : service.GetDialogOwnerWindow();
		}
		void UnsubscribeEvents(FluentScrollbar scrollBar) {
			if(scrollBar == null) return;
			scrollBar.Scroll -= OnScrolling;
			scrollBar.TopLevelDemand -= OnScrollTopLevelDemand;
		}
		void OnScrolling(object sender, ScrollEventArgs e) {
			// For example, a shown value of 100 and a new value of 140 give an offset of -40,
			// which is applied to every view info of that report. An offset of 0 does nothing.
			float offsetX = shownValues[(FluentScrollbar)sender] - e.NewValue;
			if(offsetX == 0) return;
			shownValues[(FluentScrollbar)sender] = e.NewValue;
			var viewInfos = GetViewInfos((FluentScrollbar)sender);
			// The bounds before and after the shift are both taken, so the invalidated area,
			// inflated by 10 px, covers both the old and the new band positions.
			RectangleF firstViewInfoBounds = RectangleF.Union(viewInfos.First().BoundsF, viewInfos.Last().BoundsF);
			viewInfos.ForEach(x => x.ApplyLocationOffset(offsetX, 0));
			RectangleF lastViewInfoBounds = RectangleF.Union(viewInfos.First().BoundsF, viewInfos.Last().BoundsF);
			var frame = ((ReportDesignerBase)designer).ReportFrame;
			// Selection items are reset because the band positions they were built for have moved.
			frame.FramePanel.ResetSelectionItems();
			frame.FramePanel.Invalidate(RectangleF.Inflate(RectangleF.Union(firstViewInfoBounds, lastViewInfoBounds), 10, 10));
			frame.UpdateRulers();
		}
		static Rectangle SetBoundsHeight(Rectangle bounds, int height) {
			Rectangle result = bounds;
			// The bottom edge is kept. For example, Y 100 and Height 200 with a height of 19 give
			// Y 281 and Height 19.
			result.Y += result.Height - height;
			result.Height = height;
			return result;
		}
		FluentScrollbar CreateScroll(UserLookAndFeel lookAndFeel) {
			var bandViewService = ServiceProvider.GetService<IBandViewInfoService>();
			if(bandViewService == null) return null;
			HFluentScrollbar scroll = new HFluentScrollbar() { Parent = bandViewService.View, LookAndFeel = lookAndFeel };
			return scroll;
		}
		void ClearBandContainer() {
			foreach(FluentScrollbar scroll in AllScrolls())
				scroll.Dispose();
			this.scrollBandContainer.Clear();
		}
		void RemoveScroll(FluentScrollbar scroll) {
			if(scroll == null) return;
			// The finally block disposes the scrollbar even if detaching it or removing it from
			// the maps throws.
			try {
				UnsubscribeEvents(scroll);
				this.scrollBandContainer.Remove(scroll);
				shownValues.Remove(scroll);
			}
			finally {
				scroll.Dispose();
			}
		}
		void SetScrollValue(FluentScrollbar scroll, IEnumerable<VerticalBand> bands) {
			if(scroll == null) return;
			// This is the printable width in designer pixels: page width minus both margins.
			int visibleWidth = designer.PageWidth - designer.RightMargin - designer.LeftMargin;
			float totalBandsWidth = bands.Sum(x => x.WidthF);
			// Band widths are in report units and are converted to scaled pixels so they match
			// visibleWidth.
			totalBandsWidth = zoomService.ToScaledPixels(totalBandsWidth, Dpi);
			scroll.Maximum = (int)totalBandsWidth;
			// With LargeChange set to the visible width plus 1, the largest reachable value,
			// Maximum - LargeChange + 1, equals the overflow. For example, 800 px of bands with a
			// visible width of 500 gives a largest value of 300.
			scroll.LargeChange = visibleWidth + 1;
			// A hidden scrollbar is reset to its start. A visible one keeps its position, clamped
			// to the new range.
			if(!scroll.Visible) {
				SetScrollInitialValue(scroll);
				return;
			}
			scroll.Value = Math.Min(scroll.Value, Math.Max(0, scroll.Maximum - scroll.LargeChange + 1));
		}
		void SetScrollBounds(FluentScrollbar scroll, IEnumerable<BandViewInfo> viewInfos) {
			RectangleF unionBounds = RectangleF.Empty;
			RectangleF frameBounds = RectangleF.Empty;
			// The scrollbar's visibility is left unchanged when there are no view infos.
			if(scroll == null || viewInfos == null || viewInfos.Count() == 0) return;
			foreach(var item in viewInfos)
				unionBounds = (unionBounds != RectangleF.Empty) ? RectangleF.Union(unionBounds, item.BandBoundsF) : item.BandBoundsF;
			if(unionBounds == RectangleF.Empty) {
				scroll.Visible = false;
				return;
			}
			var fullPageIndent = ReportPaintStyles.GetFullPageIndent(((ReportDesignerBase)designer).ReportFrame.LookAndFeel);
			// Only the union's vertical extent is kept. X is moved to the left edge of the
			// printable area, which is the page indent plus the left margin.
			unionBounds.X = fullPageIndent.Width + designer.LeftMargin;
			frameBounds = unionBounds;
			frameBounds.Width = designer.PageWidth - designer.RightMargin - designer.LeftMargin;
			Rectangle newBounds = SetBoundsHeight(Rectangle.Round(frameBounds), VerticalBandScrollService.HScrollHeight);
			// The bar is shown only when the printable width is narrower than the bands together
			// and every band is expanded; otherwise it is hidden.
			bool flag = newBounds.Width < unionBounds.Width 
				&& viewInfos.All(x => x.Expanded);
			if(flag) {
				scroll.Bounds = newBounds;
				scroll.Visible = true;
				((IScrollBar)scroll).Invalidate(scroll.ClientRectangle);
			} else scroll.Visible = false;
		}
		public virtual void OnMouseMove() {
			foreach(FluentScrollbar scroll in AllScrolls())
				scroll.OnMouseMove();
		}
		IEnumerable<FluentScrollbar> AllScrolls() {
			foreach(var item in scrollBandContainer)
				yield return item.Key;
		}
		public virtual void Dispose() {
			// The scrollbars are disposed and the report map is cleared.
			ClearBandContainer();
		}
	}
}
