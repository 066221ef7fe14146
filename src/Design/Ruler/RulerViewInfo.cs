/*
 * Holds the layout of one ruler for drawing: bounds, section bounds and view offset set by
 * callers, and an orientation fixed at construction from the ruler's type.
 */
using DevExpress.XtraReports.Design.View;
using System.Drawing;
namespace DevExpress.XtraReports.Design.Ruler {
	public class RulerViewInfo {
		public RulerBase Ruler { get; private set; }
		public RulerOrientation RulerOrientation { get; private set; }
		public Rectangle Bounds { get; set; }
		public Rectangle SectionBounds { get; set; }
		public Point ViewOffset { get; set; }
		public RulerViewInfo(RulerBase ruler) {
			Ruler = ruler;
			// A ruler that is neither HRuler nor VRuler leaves the orientation at its enum
			// default.
			if(ruler is HRuler)
				RulerOrientation = RulerOrientation.Horizontal;
			else if(ruler is VRuler)
				RulerOrientation = RulerOrientation.Vertical;
		}
	}
}
