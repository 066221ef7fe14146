/*
 * Stand-in for the UI suite's choice of the image shown while a node is dragged over a tree list:
 * an index of -1 means the node cannot be dropped there.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList {
	public partial class CalcNodeDragImageIndexEventArgs : EventArgs {
		public CalcNodeDragImageIndexEventArgs(TreeListNode node, DragEventArgs dragArgs) {
			Node = node;
			DragArgs = dragArgs;
		}
		public TreeListNode Node { get; }
		public DragEventArgs DragArgs { get; }
		public int ImageIndex { get; set; }
	}
}
