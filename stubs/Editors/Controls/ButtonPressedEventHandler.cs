/*
 * Stand-in for the handler of an editor button press.
 */
namespace DevExpress.XtraEditors.Controls {
	public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);
}
