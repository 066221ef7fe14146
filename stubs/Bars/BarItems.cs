/*
 * Stand-in for the bars library's list of the items a bar manager holds.
 */
using System.Collections.ObjectModel;

namespace DevExpress.XtraBars {
	public partial class BarItems : Collection<BarItem> {
		public void AddRange(BarItem[] items) {
			foreach(BarItem item in items)
				Add(item);
		}
	}
}
