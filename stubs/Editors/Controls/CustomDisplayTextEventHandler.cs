/*
 * Stand-in for the handler that sets an editor's display text.
 */
namespace DevExpress.XtraEditors.Controls {
	public delegate void CustomDisplayTextEventHandler(object sender, CustomDisplayTextEventArgs e);
}
