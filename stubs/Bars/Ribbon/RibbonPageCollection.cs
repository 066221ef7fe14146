/*
 * Stand-in for the ribbon library's list of pages; a page added to a category's list knows its
 * category.
 */
using System.Collections.ObjectModel;

namespace DevExpress.XtraBars.Ribbon {
	public partial class RibbonPageCollection : Collection<RibbonPage> {
		readonly RibbonPageCategory category;
		public RibbonPageCollection() { }
		public RibbonPageCollection(RibbonPageCategory category) {
			this.category = category;
		}
		protected override void InsertItem(int index, RibbonPage item) {
			base.InsertItem(index, item);
			if(category != null)
				item.Category = category;
		}
		public void AddRange(RibbonPage[] pages) {
			foreach(RibbonPage page in pages)
				Add(page);
		}
	}
}
