/*
 * Stand-in for the UI suite's request for the state image of a tree list node.
 */
using System;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList {
	public partial class GetStateImageEventArgs : EventArgs {
		public GetStateImageEventArgs(TreeListNode node) {
			Node = node;
		}
		public TreeListNode Node { get; }
		public int NodeImageIndex { get; set; } = -1;
	}
}
