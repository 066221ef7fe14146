/*
 * Stand-in for the UI suite's tree list node comparison handler.
 */
namespace DevExpress.XtraTreeList {
	public delegate void CompareNodeValuesEventHandler(object sender, CompareNodeValuesEventArgs e);
}
