/*
 * Stand-in for the tree list's ways of filtering nodes.
 */
namespace DevExpress.XtraTreeList {
	public enum FilterMode {
		Default,
		ParentsMatch,
		Smart,
		Extended
	}
}
