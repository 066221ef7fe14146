/*
 * Stand-in for the ribbon library's list of page groups.
 */
using System.Collections.ObjectModel;

namespace DevExpress.XtraBars.Ribbon {
	public partial class RibbonPageGroupCollection : Collection<RibbonPageGroup> {
	}
}
