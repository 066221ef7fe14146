/*
 * Stand-in for the UI suite's pages of a tab control.
 */
using System.Collections;
using System.Collections.Generic;

namespace DevExpress.XtraTab {
	public partial class XtraTabPageCollection : IEnumerable<XtraTabPage> {
		readonly XtraTabControl owner;
		public XtraTabPageCollection(XtraTabControl owner) {
			this.owner = owner;
		}
		public int Count { get { return owner.TabCount; } }
		public void AddRange(XtraTabPage[] pages) {
			foreach(XtraTabPage page in pages)
				owner.AddPage(page);
		}
		public IEnumerator<XtraTabPage> GetEnumerator() {
			return owner.Pages.GetEnumerator();
		}
		IEnumerator IEnumerable.GetEnumerator() {
			return GetEnumerator();
		}
	}
}
