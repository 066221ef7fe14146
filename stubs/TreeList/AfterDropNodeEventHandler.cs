/*
 * Stand-in for the UI suite's tree list node drop handler.
 */
namespace DevExpress.XtraTreeList {
	public delegate void AfterDropNodeEventHandler(object sender, AfterDropNodeEventArgs e);
}
