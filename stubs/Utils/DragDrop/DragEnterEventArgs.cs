/*
 * Stand-in for the UI suite's DragEnter event data of a drag between controls.
 */
using System.Drawing;

namespace DevExpress.Utils.DragDrop {
	public partial class DragEnterEventArgs : DXDragEventArgs {
		public DragEnterEventArgs(object data, Point location, DragDropActions action) : base(data, location, action) { }
	}
}
