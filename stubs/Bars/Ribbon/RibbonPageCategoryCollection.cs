/*
 * Stand-in for the ribbon library's list of page categories.
 */
using System.Collections.ObjectModel;

namespace DevExpress.XtraBars.Ribbon {
	public partial class RibbonPageCategoryCollection : Collection<RibbonPageCategory> {
	}
}
