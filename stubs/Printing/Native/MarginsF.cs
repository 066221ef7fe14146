/*
 * Stand-in for the printing library's page margins in fractions, kept at 100 dpi.
 */
using System;
using System.Drawing.Printing;

namespace DevExpress.XtraPrinting.Native {
	public partial class MarginsF {
		public MarginsF(float left, float right, float top, float bottom) {
			Left = left;
			Right = right;
			Top = top;
			Bottom = bottom;
		}
		public MarginsF(Margins margins) : this(margins.Left, margins.Right, margins.Top, margins.Bottom) {
		}
		public MarginsF(Margins margins, float dpi) : this(GraphicsUnitConverter.Convert(margins, dpi, 100f)) {
		}
		public float Left { get; set; }
		public float Right { get; set; }
		public float Top { get; set; }
		public float Bottom { get; set; }
		public Margins Margins {
			get { return new Margins((int)Math.Round(Left), (int)Math.Round(Right), (int)Math.Round(Top), (int)Math.Round(Bottom)); }
		}
	}
}
