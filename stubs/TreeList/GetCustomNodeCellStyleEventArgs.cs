/*
 * Stand-in for the UI suite's request for the appearance of a tree list node's cell.
 */
using System;
using DevExpress.Utils;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList {
	public partial class GetCustomNodeCellStyleEventArgs : EventArgs {
		public GetCustomNodeCellStyleEventArgs(TreeListNode node, AppearanceObject appearance) {
			Node = node;
			Appearance = appearance;
		}
		public TreeListNode Node { get; }
		public AppearanceObject Appearance { get; }
	}
}
