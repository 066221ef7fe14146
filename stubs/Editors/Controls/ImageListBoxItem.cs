/*
 * Stand-in for the UI suite's image list box item: a value shown with an image of the list's
 * image list.
 */
namespace DevExpress.XtraEditors.Controls {
	public partial class ImageListBoxItem {
		public ImageListBoxItem(object value, int imageIndex) {
			Value = value;
			ImageIndex = imageIndex;
		}
		public object Value { get; set; }
		public int ImageIndex { get; set; }
		public override string ToString() {
			return Value != null ? Value.ToString() : string.Empty;
		}
	}
}
