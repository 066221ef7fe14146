/*
 * Stand-in for the UI suite's question whether a tree list node is shown: a handler that decides
 * sets Visible and Handled.
 */
using System;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList {
	public partial class CustomRowFilterEventArgs : EventArgs {
		public CustomRowFilterEventArgs(TreeListNode node) {
			Node = node;
		}
		public TreeListNode Node { get; }
		public bool Visible { get; set; } = true;
		public bool Handled { get; set; }
	}
}
