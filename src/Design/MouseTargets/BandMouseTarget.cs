/*
 * Mouse handling for a report band. GetCursor chooses resize cursors from the band's hit-test
 * areas, or split cursors while a split is running. HandleMouseDown then reads the current cursor
 * to start a height or width change, or to toggle collapse when the band's button is hit.
 * Rubber-band selection collects controls from the expanded bands.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data.Utils;
using DevExpress.Utils;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Design.View;
using System.ComponentModel;
using System.Linq;
using System.Drawing.Design;

namespace DevExpress.XtraReports.Design.MouseTargets {
	class BandMouseTarget : MouseTargetBase {
		public BandMouseTarget(XRControl xrControl, IServiceProvider servProvider)
			: base(xrControl, servProvider) {
		}
			
		public override bool ContainsPoint(System.Drawing.Point pt, BandViewInfo viewInfo) {
			if(viewInfo == null)
				return false;
			// A point counts as inside when it is within a 3-unit tolerance of any hit-test
			// rectangle.
			return viewInfo.HitTestBounds.Any(x => RectHelper.RectangleFContains(x, pt, 3));
		}
		
		public override void HandleMouseDown(object sender, BandMouseEventArgs e) {
			// Relies on the cursor set by the previous GetCursor during mouse movement; the
			// current cursor is the state shared between the two methods.
			if(XRControlDesignerBase.CursorEquals(Cursors.SizeNS) && e.Button.IsLeft()) {
				BandViewSvc.StartBandHeightChanging(e.ViewInfo);
			} else if(XRControlDesignerBase.CursorEquals(Cursors.SizeWE) && e.Button.IsLeft()) {
				BandViewSvc.StartWidthChanging(e.ViewInfo);
			} else if(XRControlDesignerBase.CursorEquals(Cursors.Default) && e.Button.IsLeft()) {
				if(e.ViewInfo.ButtonBounds.Contains(e.Location)) {
					((IDesignFrame)Designer).Expanded = !e.ViewInfo.Expanded;
					BandViewSvc.UpdateView();
				} else
					base.HandleMouseDown(sender, e);
			} else 
				base.HandleMouseDown(sender, e);
		}

		protected override Cursor GetCursor(Point pt) {
			// While a toolbox item is selected, only the base cursor is used and no resize or
			// split cursor is offered.
			ToolboxItem toolboxItem = GetSelectedToolboxItem();
			if(toolboxItem == null) {
				SplitService svc = ServiceProvider.GetService<SplitService>();
				if(svc != null && svc.IsRunning) {
					// A horizontal split shows SizeNS, and a vertical split shows SizeWE.
					if(!svc.IsVerticalSplitting)
						return Cursors.SizeNS;
					else return Cursors.SizeWE;
				} else {
					CapturePaintService service = ServiceProvider.GetService<CapturePaintService>();
					BandViewInfo viewInfo = BandViewSvc?.GetViewInfoByBand((Band)XRControl);
					if(service == null || service.IsRunning || viewInfo == null)
						return base.GetCursor(pt);

					// A locked designer still offers width resizing at the sides, but not height
					// resizing. Height resizing also needs the band to be expanded.
					if(!Designer.Locked) {
						if(viewInfo.BottomSideHitTestBounds.Contains(pt) && viewInfo.Expanded)
							return Cursors.SizeNS;
					}
					if(viewInfo.LeftSideHitTestBounds.Contains(pt)) {
						return Cursors.SizeWE;
					}
					if(viewInfo.RightSideHitTestBounds.Contains(pt)) {
						return Cursors.SizeWE;
					}
				}
			}
			return base.GetCursor(pt);
		}

		/// <summary>
		/// Skips the report itself and collapsed bands. A control is yielded when it intersects the
		/// selection rectangle but does not wholly enclose it. The result is the control's
		/// RealControl.
		/// </summary>
		protected override IEnumerable<IComponent> GetSelectedComponents(RectangleF bounds) {
			foreach(BandViewInfo viewInfo in BandViewSvc.ViewInfos) {
				if(viewInfo.Band is XtraReportBase || !viewInfo.Expanded)
					continue;
				var controls = viewInfo.Band.GetPrintableControls();
				foreach(XRControl control in controls) {
					var controlBounds = BandViewSvc.GetControlScreenBounds(control, viewInfo);
					if(!controlBounds.Contains(bounds) && controlBounds.IntersectsWith(bounds))
						yield return control.RealControl;
				}
			}
		}
	}
}
