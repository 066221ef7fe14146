/*
 * Stand-in for the UI suite's DragDrop event data of a drag between controls.
 */
using System.Drawing;

namespace DevExpress.Utils.DragDrop {
	public partial class DragDropEventArgs : DXDragEventArgs {
		public DragDropEventArgs(object data, Point location, DragDropActions action) : base(data, location, action) { }
	}
}
