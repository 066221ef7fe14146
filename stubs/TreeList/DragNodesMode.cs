/*
 * Stand-in for the UI suite's ways a tree list lets its nodes be dragged.
 */
namespace DevExpress.XtraTreeList {
	public enum DragNodesMode {
		None,
		Single,
		Multiple
	}
}
