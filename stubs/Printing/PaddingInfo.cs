/*
 * Stand-in for the printing library's paddings of a control: left, right, top and bottom.
 */
namespace DevExpress.XtraPrinting {
	public partial struct PaddingInfo {
		public PaddingInfo(int left, int right, int top, int bottom) {
			Left = left;
			Right = right;
			Top = top;
			Bottom = bottom;
		}
		public int Left { get; set; }
		public int Right { get; set; }
		public int Top { get; set; }
		public int Bottom { get; set; }
		public override string ToString() {
			return string.Format("{0}, {1}, {2}, {3}", Left, Right, Top, Bottom);
		}
	}
}
