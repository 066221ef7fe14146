/*
 * Stand-in for the bars library's link of an item shown on a bar.
 */
namespace DevExpress.XtraBars {
	public partial class BarItemLink {
		public BarItemLink(BarItem item) {
			Item = item;
		}
		public BarItem Item { get; private set; }
		public bool BeginGroup { get; set; }
	}
}
