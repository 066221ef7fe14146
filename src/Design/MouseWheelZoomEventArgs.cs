/*
 * Arguments of a zoom asked for by turning the mouse wheel with Ctrl held: the wheel's turn.
 */
using System;

namespace DevExpress.XtraReports.Design {
	public class MouseWheelZoomEventArgs : EventArgs {
		public MouseWheelZoomEventArgs(int delta) {
			Delta = delta;
		}
		public int Delta { get; private set; }
	}
}
