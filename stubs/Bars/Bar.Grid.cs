/*
 * Stand-in for the bars library's toolbar: its stored links and item indents.
 */
namespace DevExpress.XtraBars {
	public partial class Bar {
		readonly LinksInfo linksPersistInfo = new LinksInfo();
		public LinksInfo LinksPersistInfo { get { return linksPersistInfo; } }
		public int BarItemVertIndent { get; set; }
		public int BarItemHorzIndent { get; set; }
	}
}
