using System.Drawing;

namespace DevExpress.XtraReports.Design.View {
	public partial class BandViewInfo {
		public Rectangle BoundsWithChildren { get { return Rectangle.Round(Bounds); } }
	}
}
