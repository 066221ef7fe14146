/*
 * Stand-in for the UI suite's walk over all the nodes of a tree list, parents before their
 * children, running an operation on each.
 */
using System.Windows.Forms;

namespace DevExpress.XtraTreeList.Nodes.Operations {
	public partial class TreeListNodesIterator {
		readonly TreeList treeList;
		public TreeListNodesIterator(TreeList treeList) {
			this.treeList = treeList;
		}
		public void DoOperation(TreeListOperation operation) {
			DoOperation(treeList.Nodes, operation);
		}
		static void DoOperation(TreeNodeCollection nodes, TreeListOperation operation) {
			foreach(TreeNode node in nodes) {
				TreeListNode listNode = node as TreeListNode;
				if(listNode != null)
					operation.Execute(listNode);
				DoOperation(node.Nodes, operation);
			}
		}
	}
}
