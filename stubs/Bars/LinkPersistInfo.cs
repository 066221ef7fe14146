/*
 * Stand-in for the bars library's stored link of an item on a bar: the item, whether a separator
 * comes before it, and the live link once the bar shows it.
 */
namespace DevExpress.XtraBars {
	public partial class LinkPersistInfo {
		public LinkPersistInfo(BarItem item) {
			Item = item;
		}
		public BarItem Item { get; private set; }
		public bool BeginGroup { get; set; }
		public BarItemLink Link { get; internal set; }
	}
}
