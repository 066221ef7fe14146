/*
 * Stand-in for the arguments of a change of the tree list's focused node.
 */
using System;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList {
	public partial class FocusedNodeChangedEventArgs : EventArgs {
		public FocusedNodeChangedEventArgs(TreeListNode oldNode, TreeListNode node) {
			OldNode = oldNode;
			Node = node;
		}
		public TreeListNode OldNode { get; private set; }
		public TreeListNode Node { get; private set; }
	}
}
