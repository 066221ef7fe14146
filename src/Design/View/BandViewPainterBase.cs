/*
 * Base of the band painters: the colour a band's area is filled with.
 */
using System.Drawing;

namespace DevExpress.XtraReports.Design.View {
	public abstract class BandViewPainterBase<T> where T : IBandViewInfo {
		public static Color BackColor { get { return Color.White; } }
	}
}
