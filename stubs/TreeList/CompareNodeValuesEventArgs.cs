/*
 * Stand-in for the UI suite's custom comparison of two tree list nodes by a column: Result starts
 * as the comparison of their values and a handler may change it.
 */
using System;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList {
	public partial class CompareNodeValuesEventArgs : EventArgs {
		public CompareNodeValuesEventArgs(TreeListNode node1, TreeListNode node2, TreeListColumn column, int result) {
			Node1 = node1;
			Node2 = node2;
			Column = column;
			Result = result;
		}
		public TreeListNode Node1 { get; }
		public TreeListNode Node2 { get; }
		public TreeListColumn Column { get; }
		public int Result { get; set; }
	}
}
