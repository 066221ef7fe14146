/*
 * Stand-in for the ribbon library's page category: a captioned set of contextual pages shown only
 * while the category is visible.
 */
using System.ComponentModel;

namespace DevExpress.XtraBars.Ribbon {
	public partial class RibbonPageCategory : Component {
		readonly RibbonPageCollection pages;
		readonly RibbonPageCollection mergedPages;
		public RibbonPageCategory() {
			pages = new RibbonPageCollection(this);
			mergedPages = new RibbonPageCollection(this);
		}
		public string Text { get; set; } = string.Empty;
		public string Name { get; set; } = string.Empty;
		public bool Visible { get; set; } = true;
		public RibbonPageCollection Pages { get { return pages; } }
		public RibbonPageCollection MergedPages { get { return mergedPages; } }
		protected virtual RibbonPageCategory CreateRibbonPageCategory() {
			return new RibbonPageCategory();
		}
	}
}
