/*
 * Stand-in for the UI suite's place of a drop relative to the node under the pointer.
 */
namespace DevExpress.Utils {
	public enum DragInsertPosition {
		None,
		AsChildNode,
		Before,
		After
	}
}
