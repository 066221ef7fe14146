/*
 * Stand-in for the UI suite's handler of a context button's value change.
 */
namespace DevExpress.Utils {
	public delegate void ContextButtonValueChangedEventHandler(object sender, ContextButtonValueEventArgs e);
}
