/*
 * Stand-in for the UI utilities' request for the tooltip of the point under the mouse.
 */
using System;
using System.Drawing;

namespace DevExpress.Utils {
	public partial class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs {
		public ToolTipControllerGetActiveObjectInfoEventArgs(Point controlMousePosition) {
			ControlMousePosition = controlMousePosition;
		}
		public Point ControlMousePosition { get; private set; }
		public ToolTipControlInfo Info { get; set; }
	}
	public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);
}
