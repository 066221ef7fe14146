/*
 * Stand-in for the UI suite's tree list: each node's appearance is asked for when the nodes are
 * reloaded and painted with the colours it gets.
 */
using DevExpress.Utils;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList {
	public partial class TreeList {
		public event GetCustomNodeCellStyleEventHandler NodeCellStyle;
		void RaiseNodeCellStyle(TreeListNode node) {
			if(NodeCellStyle == null)
				return;
			GetCustomNodeCellStyleEventArgs args = new GetCustomNodeCellStyleEventArgs(node, new AppearanceObject() { ForeColor = ForeColor, BackColor = BackColor });
			NodeCellStyle(this, args);
			node.ForeColor = args.Appearance.ForeColor;
			node.BackColor = args.Appearance.BackColor;
		}
	}
}
