/*
 * Stand-in for what lies under a point of the tree list: the node.
 */
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList {
	public partial class TreeListHitInfo {
		public TreeListHitInfo(TreeListNode node) {
			Node = node;
		}
		public TreeListNode Node { get; private set; }
	}
}
