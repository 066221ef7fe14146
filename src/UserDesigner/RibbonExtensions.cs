/*
 * Finds the top ribbon of a merge chain and looks up ribbon pages by a caller-supplied predicate.
 * GetPage searches in a fixed order and returns the first page that matches: merged categories,
 * then own categories, then merged pages, then own pages. Inside each category, merged pages are
 * checked before the category's own pages.
 */
using DevExpress.XtraBars.Ribbon;
using System;

namespace DevExpress.XtraReports.UserDesigner {
	internal static class RibbonExtensions {
		/// <summary>
		/// Recurses up MergeOwner until a ribbon has no owner. For example, if A is merged into B
		/// and B into C, A.GetActualRibbon() returns C.
		/// </summary>
		public static RibbonControl GetActualRibbon(this RibbonControl ribbon) {
			if(ribbon.MergeOwner == null)
				return ribbon;
			return GetActualRibbon(ribbon.MergeOwner);
		}

		/// <summary>
		/// Because of this order, a matching page in a merged category wins over a matching page in
		/// Pages. Returns null when nothing matches.
		/// </summary>
		public static RibbonPage GetPage(this RibbonControl ribbon, Predicate<RibbonPage> predicate) {
			return GetPageFromCategoryCollection(ribbon.MergedCategories, predicate) 
				?? GetPageFromCategoryCollection(ribbon.PageCategories, predicate)
				?? GetPageFromPageCollection(ribbon.MergedPages, predicate)
				?? GetPageFromPageCollection(ribbon.Pages, predicate);
		}

		static RibbonPage GetPageFromCategoryCollection(RibbonPageCategoryCollection categoryCollection, Predicate<RibbonPage> predicate) {
			foreach(RibbonPageCategory category in categoryCollection) {
				var result = GetPageFromCategory(category, predicate);
				if(result != null)
					return result;
			}
			return null;
		}
		static RibbonPage GetPageFromCategory(RibbonPageCategory category, Predicate<RibbonPage> predicate) {
			return GetPageFromPageCollection(category.MergedPages, predicate) ?? GetPageFromPageCollection(category.Pages, predicate);
		}
		static RibbonPage GetPageFromPageCollection(RibbonPageCollection pageCollection, Predicate<RibbonPage> predicate) {
			foreach(RibbonPage page in pageCollection) {
				if(predicate(page))
					return page;
			}
			return null;
		}

		/// <summary>
		/// Returns the first matching index, or -1 when nothing matches, including for an empty
		/// collection.
		/// </summary>
		public static int GetPageIndex(this RibbonPageCollection pages, Predicate<RibbonPage> predicate) {
			for(int i = 0; i < pages.Count; i++) {
				if(predicate(pages[i]))
					return i;
			}
			return -1;
		}
	}
}
