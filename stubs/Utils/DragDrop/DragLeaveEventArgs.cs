/*
 * Stand-in for the UI suite's DragLeave event data of a drag between controls.
 */
using System.Drawing;

namespace DevExpress.Utils.DragDrop {
	public partial class DragLeaveEventArgs : DXDragEventArgs {
		public DragLeaveEventArgs(object data, Point location, DragDropActions action) : base(data, location, action) { }
	}
}
