/*
 * Stand-in for the reporting engine's options that print a band's data as a tree: the key and
 * parent fields of the rows of the data container.
 */
using System.ComponentModel;

namespace DevExpress.XtraReports.UI {
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class HierarchyPrintOptions {
		public HierarchyPrintOptions(IDataContainer dataContainer) {
			DataContainer = dataContainer;
		}
		[Browsable(false)]
		public IDataContainer DataContainer { get; }
		public string KeyFieldName { get; set; } = string.Empty;
		public string ParentFieldName { get; set; } = string.Empty;
	}
}
