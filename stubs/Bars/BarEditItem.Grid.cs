/*
 * Stand-in for the bars library's item holding an editor: how it fills a bar's width.
 */
namespace DevExpress.XtraBars {
	public partial class BarEditItem {
		public bool AutoFillWidth { get; set; }
		public bool UseEditorPadding { get; set; } = true;
	}
}
