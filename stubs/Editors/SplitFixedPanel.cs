/*
 * Stand-in for the split container's fixed panel choice.
 */
namespace DevExpress.XtraEditors {
	public enum SplitFixedPanel {
		None,
		Panel1,
		Panel2
	}
}
