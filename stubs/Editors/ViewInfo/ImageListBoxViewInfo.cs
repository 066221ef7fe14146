/*
 * Stand-in for the UI suite's view info of an image list box: the height of its items.
 */
namespace DevExpress.XtraEditors.ViewInfo {
	public partial class ImageListBoxViewInfo {
		readonly ImageListBoxControl owner;
		public ImageListBoxViewInfo(ImageListBoxControl owner) {
			this.owner = owner;
		}
		public int ItemHeight { get { return owner.ItemHeight; } }
	}
}
