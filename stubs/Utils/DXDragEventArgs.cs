/*
 * Stand-in for the UI suite's drag event data of a tree: the dragged node, the node under the
 * pointer, where the drop goes relative to it, and the effect written back to the drag.
 */
using System.Windows.Forms;

namespace DevExpress.Utils {
	public partial class DXDragEventArgs {
		readonly DragEventArgs args;
		public DXDragEventArgs(DragEventArgs args, object node, object targetNode, DragInsertPosition dragInsertPosition) {
			this.args = args;
			Node = node as XtraTreeList.Nodes.TreeListNode;
			TargetNode = targetNode as XtraTreeList.Nodes.TreeListNode;
			DragInsertPosition = dragInsertPosition;
		}
		public XtraTreeList.Nodes.TreeListNode Node { get; }
		public XtraTreeList.Nodes.TreeListNode TargetNode { get; }
		public DragInsertPosition DragInsertPosition { get; }
		public DragDropEffects Effect {
			get { return args.Effect; }
			set { args.Effect = value; }
		}
	}
}
