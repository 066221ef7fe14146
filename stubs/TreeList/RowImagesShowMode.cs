/*
 * Stand-in for the UI suite's places a tree list shows its row images.
 */
namespace DevExpress.XtraTreeList {
	public enum RowImagesShowMode {
		Default,
		InCell,
		InIndent
	}
}
