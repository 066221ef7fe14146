/*
 * Stand-in for the UI suite's collection of a tree list's nodes, read from the nodes a tree node
 * or the tree holds.
 */
using System.Windows.Forms;

namespace DevExpress.XtraTreeList.Nodes {
	public partial class TreeListNodes {
		public static implicit operator TreeListNodes(TreeNodeCollection nodes) {
			TreeListNodes result = new TreeListNodes();
			foreach(TreeNode node in nodes)
				if(node is TreeListNode)
					result.Add((TreeListNode)node);
			return result;
		}
	}
}
