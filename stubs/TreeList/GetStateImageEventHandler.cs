/*
 * Stand-in for the UI suite's tree list state image request handler.
 */
namespace DevExpress.XtraTreeList {
	public delegate void GetStateImageEventHandler(object sender, GetStateImageEventArgs e);
}
