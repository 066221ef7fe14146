/*
 * Arguments of a zoom asked for by turning the mouse wheel with Ctrl held.
 */
using System;

namespace DevExpress.XtraReports.Design {
	public class MouseWheelZoomEventArgs : EventArgs {
	}
}
