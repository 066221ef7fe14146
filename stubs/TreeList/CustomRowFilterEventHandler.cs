/*
 * Stand-in for the UI suite's tree list row filter handler.
 */
namespace DevExpress.XtraTreeList {
	public delegate void CustomRowFilterEventHandler(object sender, CustomRowFilterEventArgs e);
}
