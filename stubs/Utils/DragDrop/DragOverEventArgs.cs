/*
 * Stand-in for the UI suite's DragOver event data of a drag between controls.
 */
using System.Drawing;

namespace DevExpress.Utils.DragDrop {
	public partial class DragOverEventArgs : DXDragEventArgs {
		public DragOverEventArgs(object data, Point location, DragDropActions action) : base(data, location, action) { }
	}
}
