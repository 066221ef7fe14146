/*
 * Stand-in for the printing library's flags that size a cell to its content.
 */
using System;

namespace DevExpress.XtraPrinting {
	[Flags]
	public enum SizeMode {
		None = 0,
		AutoWidth = 1,
		AutoHeight = 2,
		AutoSize = AutoWidth | AutoHeight
	}
}
