/*
 * Hatches every cross-table cell in which all spanned columns or all spanned rows are invisible.
 * The bounds of those cells are merged into one region. That region is filled inside the client
 * bounds with a striped brush scaled to the current zoom, and the base adornment is drawn
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UI.CrossTab;
using DevExpress.Data.Filtering;
using System.Linq;

namespace DevExpress.XtraReports.Design.Behaviours {
	class CrossTabDesignerBehaviour : DesignerBehaviour {
		public CrossTabDesignerBehaviour(IServiceProvider servProvider) : base(servProvider) {
		}
		static System.Drawing.Brush GetBrush(float zoomFactor) {
			Color color1 = Color.FromArgb(85 * 3 / 5, Color.Black);
			Color color2 = Color.FromArgb(85 * 9 / 10, Color.White);
			Color transparent = Color.Transparent;
			// The stripe size follows the zoom but never drops below 1. For example, zoom 0.5
			// gives d = 0.75, which is raised to 1, so the gradient runs 2 px along the diagonal.
			float d = 1.5f;
			d *= zoomFactor;
			if(d < 1.0)
				d = 1.0f;
			System.Drawing.Drawing2D.LinearGradientBrush linearGradientBrush = new System.Drawing.Drawing2D.LinearGradientBrush(new PointF(0.0f, 0.0f), new PointF(2f * d, 2f * d), Color.Black, Color.White);
			var positions = new List<float> { 0f };
			// This builds positions 0, 0.12/0.13, 0.37/0.38, 0.62/0.63, 0.87/0.88 and 1, paired
			// with the ten colours below. The close pairs give sharp edges: a gap, a light band, a
			// gap, a dark band, then a gap.
			for(float n = 1f / 8; n < 1; n += 1f / 4) {
				positions.Add(n - 0.005f);
				positions.Add(n + 0.005f);
			}
			positions.Add(1f);
			linearGradientBrush.InterpolationColors = new System.Drawing.Drawing2D.ColorBlend() {
				Colors = new Color[] { transparent, transparent, color2, color2, transparent, transparent, color1, color1, transparent, transparent },
				Positions = positions.ToArray()
			};
			return linearGradientBrush;
		}
		public override void AdornControl(ControlDrawEventArgs e) {
			XRCrossTab xrCrossTab = (XRCrossTab)e.Brick.BrickOwner;
			Region region = new Region(Rectangle.Empty);
			foreach(XRCrossTabCell xrCrossTabCell in xrCrossTab.Cells) {
				if(CellIsFullyHidden(xrCrossTabCell))
					using(Region cellRegion = new Region(BandViewSvc.GetControlClientBounds(xrCrossTabCell)))
						region.Union(cellRegion);
			}
			// The fill is skipped when no cell is fully hidden.
			if(!region.IsEmpty(e.Graph)) {
				DrawInClientBounds(e.Graph, true, _ => {
					using(System.Drawing.Brush brush = GetBrush(ZoomService.ZoomFactor))
						e.Graph.FillRegion(brush, region);
				});
			}
			region.Dispose();
			base.AdornControl(e);
		}
		bool CellIsFullyHidden(XRCrossTabCell cell) {
			// A span of zero makes All return true, so such a cell counts as hidden.
			return GetColumnDefinitions(cell).All(d => !d.Visible) || GetRowDefinitions(cell).All(d => !d.Visible);
		}
		IEnumerable<CrossTabColumnDefinition> GetColumnDefinitions(XRCrossTabCell cell) {
			for(int i = 0; i < cell.ColumnSpan; i++) {
				yield return cell.CrossTab.ColumnDefinitions[cell.ColumnIndex + i];
			}
		}
		IEnumerable<CrossTabRowDefinition> GetRowDefinitions(XRCrossTabCell cell) {
			for(int i = 0; i < cell.RowSpan; i++) {
				yield return cell.CrossTab.RowDefinitions[cell.RowIndex + i];
			}
		}
	}
}
