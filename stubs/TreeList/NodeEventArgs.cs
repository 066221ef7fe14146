/*
 * Stand-in for the UI suite's tree list event data naming a node.
 */
using System;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList {
	public partial class NodeEventArgs : EventArgs {
		public NodeEventArgs(TreeListNode node) {
			Node = node;
		}
		public TreeListNode Node { get; }
	}
}
