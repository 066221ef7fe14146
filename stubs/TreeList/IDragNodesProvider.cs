/*
 * Stand-in for the UI suite's source of the nodes a tree list drag carries.
 */
using System.Collections.Generic;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList {
	public interface IDragNodesProvider {
		IList<TreeListNode> DragNodes { get; }
	}
}
