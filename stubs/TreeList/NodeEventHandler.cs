/*
 * Stand-in for the UI suite's tree list node event handler.
 */
namespace DevExpress.XtraTreeList {
	public delegate void NodeEventHandler(object sender, NodeEventArgs e);
}
