/*
 * Stand-in for the split container's collapsible panel choice.
 */
namespace DevExpress.XtraEditors {
	public enum SplitCollapsePanel {
		None,
		Panel1,
		Panel2
	}
}
