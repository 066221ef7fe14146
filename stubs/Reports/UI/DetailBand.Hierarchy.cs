/*
 * Stand-in for the reporting engine's Detail band: the options that print its rows as a tree.
 */
using System.ComponentModel;

namespace DevExpress.XtraReports.UI {
	public partial class DetailBand {
		HierarchyPrintOptions hierarchyPrintOptions;
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public HierarchyPrintOptions HierarchyPrintOptions { get { return hierarchyPrintOptions ?? (hierarchyPrintOptions = new HierarchyPrintOptions(this)); } }
	}
}
