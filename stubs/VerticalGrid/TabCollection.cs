/*
 * Stand-in for the vertical grid library's tabs of a property grid, found by caption.
 */
using System.Collections.Generic;

namespace DevExpress.XtraVerticalGrid {
	public partial class TabCollection : List<Tab> {
		public Tab this[string caption] { get { return Find(tab => tab.Caption == caption); } }
		public void BeginUpdate() {
		}
		public void EndUpdate() {
		}
	}
}
