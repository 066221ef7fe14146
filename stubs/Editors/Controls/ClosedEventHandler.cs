/*
 * Stand-in for the editors' handler of a closed popup.
 */
namespace DevExpress.XtraEditors.Controls {
	public delegate void ClosedEventHandler(object sender, ClosedEventArgs e);
}
