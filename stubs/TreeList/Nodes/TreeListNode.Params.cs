/*
 * Stand-in for the tree list's node: a tree node that knows whether it has children.
 */
using System.Windows.Forms;

namespace DevExpress.XtraTreeList.Nodes {
	public partial class TreeListNode {
		public TreeListNode() {
		}
		public TreeListNode(string text) : base(text) {
		}
		public virtual bool HasChildren { get { return Nodes.Count > 0; } }
	}
}
