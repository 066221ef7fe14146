/*
 * Stand-in for the reporting engine's snapping modes of a report in the designer.
 */
using System;

namespace DevExpress.XtraReports.UI {
	[Flags]
	public enum SnappingMode {
		None = 0,
		SnapToGrid = 1,
		SnapLines = 2,
		SnapLinesAndSnapToGrid = SnapToGrid | SnapLines
	}
}
