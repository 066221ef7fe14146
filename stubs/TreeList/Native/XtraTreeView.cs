/*
 * Stand-in for the tree list's plain tree view variant.
 */
namespace DevExpress.XtraTreeList.Native {
	public partial class XtraTreeView : TreeList {
	}
}
