/*
 * Stand-in for the reporting engine's print options of a cross tab: its print layout and whether
 * column and row headers repeat on every page.
 */
using System.ComponentModel;

namespace DevExpress.XtraReports.UI.CrossTab {
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class CrossTabPrintOptions {
		public PrintLayout PrintLayout { get; set; }
		public bool RepeatColumnHeaders { get; set; } = true;
		public bool RepeatRowHeaders { get; set; } = true;
	}
}
