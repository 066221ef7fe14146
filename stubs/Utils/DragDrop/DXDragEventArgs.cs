/*
 * Stand-in for the UI suite's drag event data of a drag between controls: the dragged data, the
 * pointer location, the action written back to the drag and the cursor to show.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils.DragDrop {
	public partial class DXDragEventArgs {
		public DXDragEventArgs(object data, Point location, DragDropActions action) {
			Data = data;
			Location = location;
			Action = action;
		}
		public object Data { get; }
		public Point Location { get; }
		public DragDropActions Action { get; set; }
		public Cursor Cursor { get; set; }
	}
}
