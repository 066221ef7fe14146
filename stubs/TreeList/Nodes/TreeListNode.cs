/*
 * Stand-in for the UI suite's tree list node: a row of a tree list, with the id that is its
 * index in the list's data source.
 */
using System.Windows.Forms;

namespace DevExpress.XtraTreeList.Nodes {
	public partial class TreeListNode : TreeNode {
		public TreeListNode(int id) {
			Id = id;
		}
		public int Id { get; }
	}
}
