/*
 * Stand-in for the printing library's style properties a style may set.
 */
using System;

namespace DevExpress.XtraPrinting {
	[Flags]
	public enum StyleProperty {
		None = 0,
		BackColor = 1,
		BorderColor = 2,
		Borders = 4,
		BorderWidth = 8,
		Font = 16,
		ForeColor = 32,
		Padding = 64,
		TextAlignment = 128,
		BorderDashStyle = 256
	}
}
