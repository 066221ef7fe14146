/*
 * Stand-in for the UI suite's panels that hold context buttons.
 */
namespace DevExpress.Utils {
	public enum ContextItemPanel {
		Center,
		Top,
		Bottom,
		Left,
		Right
	}
}
