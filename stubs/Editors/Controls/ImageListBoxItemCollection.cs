/*
 * Stand-in for the UI suite's items of an image list box: values added with or without an image
 * index, kept as the list box's items.
 */
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Controls {
	public partial class ImageListBoxItemCollection {
		readonly ListBox.ObjectCollection items;
		public ImageListBoxItemCollection(ListBox.ObjectCollection items) {
			this.items = items;
		}
		public int Count { get { return items.Count; } }
		public ImageListBoxItem this[int index] { get { return (ImageListBoxItem)items[index]; } }
		public void Add(object value) {
			Add(value, -1);
		}
		public void Add(object value, int imageIndex) {
			items.Add(new ImageListBoxItem(value, imageIndex));
		}
		public void Clear() {
			items.Clear();
		}
	}
}
