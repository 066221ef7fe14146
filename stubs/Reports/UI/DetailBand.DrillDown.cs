/*
 * Stand-in for the reporting engine's Detail band: whether its rows print as a tree, and the
 * control that expands and collapses it (picked by the project's drill-down band editor).
 */
using System.ComponentModel;
using System.Drawing.Design;

namespace DevExpress.XtraReports.UI {
	public partial class DetailBand {
		[Browsable(false)]
		public bool CanPrintHierarchicalData {
			get {
				HierarchyPrintOptions options = HierarchyPrintOptions;
				return !string.IsNullOrEmpty(options.ChildListFieldName) || !string.IsNullOrEmpty(options.KeyFieldName) && !string.IsNullOrEmpty(options.ParentFieldName);
			}
		}
		[Editor("DevExpress.XtraReports.Design.DrillDownBandEditor, Designer", typeof(UITypeEditor))]
		public XRControl DrillDownControl { get; set; }
	}
}
