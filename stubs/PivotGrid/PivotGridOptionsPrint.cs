/*
 * Stand-in for the pivot grid's print options: which headers are printed, and whether the print
 * appearances are used.
 */
using System.ComponentModel;

namespace DevExpress.XtraPivotGrid {
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class PivotGridOptionsPrint {
		public bool PrintHeadersOnEveryPage { get; set; }
		public bool PrintColumnHeaders { get; set; }
		public bool PrintRowHeaders { get; set; }
		public bool PrintDataHeaders { get; set; }
		public bool PrintFilterHeaders { get; set; }
		public bool UsePrintAppearance { get; set; }
	}
}
