/*
 * Stand-in for the UI suite's tree list drag image handler.
 */
namespace DevExpress.XtraTreeList {
	public delegate void CalcNodeDragImageIndexEventHandler(object sender, CalcNodeDragImageIndexEventArgs e);
}
