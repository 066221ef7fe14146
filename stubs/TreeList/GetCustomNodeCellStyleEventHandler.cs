/*
 * Stand-in for the UI suite's handler of a tree list cell appearance request.
 */
namespace DevExpress.XtraTreeList {
	public delegate void GetCustomNodeCellStyleEventHandler(object sender, GetCustomNodeCellStyleEventArgs e);
}
