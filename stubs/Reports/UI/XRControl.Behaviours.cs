/*
 * Stand-in for the reporting engine's report control: shared solid brushes, one per colour.
 */
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.XtraReports.UI {
	public partial class XRControl {
		static readonly Dictionary<Color, Brush> brushes = new Dictionary<Color, Brush>();
		public static Brush GetBrush(Color color) {
			lock(brushes) {
				Brush brush;
				if(!brushes.TryGetValue(color, out brush))
					brushes.Add(color, brush = new SolidBrush(color));
				return brush;
			}
		}
	}
}
