/*
 * Stand-in for the ribbon library's sizes an item may take in a page group.
 */
using System;

namespace DevExpress.XtraBars.Ribbon {
	[Flags]
	public enum RibbonItemStyles {
		Default = 0,
		Large = 1,
		SmallWithText = 2,
		SmallWithoutText = 4,
		All = Large | SmallWithText | SmallWithoutText
	}
}
