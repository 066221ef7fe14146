/*
 * Stand-in for the UI suite's tree drag data read from a drag over a tree list: the dragged node,
 * the node under the pointer and a drop into that node.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList {
	public static partial class TreeListDragEventArgsExtensions {
		public static DXDragEventArgs GetDXDragEventArgs(this DragEventArgs e, TreeList treeList) {
			TreeListNode node = e.Data != null ? e.Data.GetData(typeof(TreeListNode)) as TreeListNode : null;
			Point point = treeList.PointToClient(new Point(e.X, e.Y));
			TreeListNode target = treeList.GetNodeAt(point.X, point.Y);
			return new DXDragEventArgs(e, node, target, target != null ? DragInsertPosition.AsChildNode : DragInsertPosition.None);
		}
	}
}
