/*
 * Base of the controllers that drive a tree list: it captures the tree, becomes the tree's active
 * controller when the tree takes one, and lets it go on dispose.
 */
using System;
using DevExpress.XtraTreeList;

namespace DevExpress.XtraReports.Design.Tools {
	public class TreeListController : IDisposable {
		protected TreeList TreeList { get; private set; }
		public void CaptureTreeList(TreeList treeList) {
			ReleaseTreeList();
			TreeList = treeList;
			if(treeList is ISupportController supportController)
				supportController.ActiveController = this;
			OnTreeListCaptured();
		}
		protected virtual void OnTreeListCaptured() {
		}
		protected virtual void OnTreeListReleasing() {
		}
		void ReleaseTreeList() {
			if(TreeList == null)
				return;
			OnTreeListReleasing();
			if(TreeList is ISupportController supportController && supportController.ActiveController == this)
				supportController.ActiveController = null;
			TreeList = null;
		}
		public virtual void Dispose() {
			ReleaseTreeList();
		}
	}
}
