/*
 * Stand-in for the UI suite's notice that a dragged node was dropped into a tree list node.
 */
using System;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList {
	public partial class AfterDropNodeEventArgs : EventArgs {
		public AfterDropNodeEventArgs(TreeListNode node, TreeListNode destinationNode) {
			Node = node;
			DestinationNode = destinationNode;
		}
		public TreeListNode Node { get; }
		public TreeListNode DestinationNode { get; }
	}
}
