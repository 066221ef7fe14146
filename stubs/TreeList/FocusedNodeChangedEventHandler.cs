/*
 * Stand-in for the handler of a change of the tree list's focused node.
 */
namespace DevExpress.XtraTreeList {
	public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);
}
