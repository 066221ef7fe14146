/*
 * Stand-in for the printing library's page margins in fractional units.
 */
using System.Drawing.Printing;

namespace DevExpress.XtraPrinting.Drawing {
	public partial class MarginsFloat {
		public MarginsFloat(Margins margins) {
			Left = margins.Left;
			Right = margins.Right;
			Top = margins.Top;
			Bottom = margins.Bottom;
		}
		public float Left { get; set; }
		public float Right { get; set; }
		public float Top { get; set; }
		public float Bottom { get; set; }
	}
}
