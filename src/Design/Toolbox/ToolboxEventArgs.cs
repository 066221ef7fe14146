/*
 * Data of a toolbox event.
 */
using System;

namespace DevExpress.XtraReports.Design.Toolbox {
	public class ToolboxEventArgs : EventArgs {
	}
}
