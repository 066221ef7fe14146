/*
 * Stand-in for the UI suite's collection of a tree list's nodes.
 */
using System.Collections.ObjectModel;

namespace DevExpress.XtraTreeList.Nodes {
	public partial class TreeListNodes : Collection<TreeListNode> {
	}
}
