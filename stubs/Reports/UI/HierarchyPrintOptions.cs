/*
 * Stand-in for the reporting engine's options that print a band's data as a tree: the key and
 * parent fields of the rows of the data container, or the list of child rows, each picked by the
 * project's field-name editors; a detail band's options use the band's report as the container.
 */
using System.ComponentModel;
using System.Drawing.Design;

namespace DevExpress.XtraReports.UI {
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class HierarchyPrintOptions {
		readonly IDataContainer dataContainer;
		readonly DetailBand band;
		public HierarchyPrintOptions(IDataContainer dataContainer) {
			this.dataContainer = dataContainer;
		}
		internal HierarchyPrintOptions(DetailBand band) {
			this.band = band;
		}
		[Browsable(false)]
		public IDataContainer DataContainer { get { return dataContainer ?? band?.Report; } }
		[Editor("DevExpress.XtraReports.Design.HierarchyPrintOptionsKeyFieldNameEditor, Designer", typeof(UITypeEditor))]
		public string KeyFieldName { get; set; } = string.Empty;
		[Editor("DevExpress.XtraReports.Design.HierarchyPrintOptionsParentFieldNameEditor, Designer", typeof(UITypeEditor))]
		public string ParentFieldName { get; set; } = string.Empty;
		[Editor("DevExpress.XtraReports.Design.HierarchyPrintOptionsChildListFieldNameEditor, Designer", typeof(UITypeEditor))]
		public string ChildListFieldName { get; set; } = string.Empty;
	}
}
