/*
 * A binding-map row whose value is a design binding: a data source and a member in it.
 */
using DevExpress.Data.Browsing.Design;

namespace DevExpress.XtraReports.Design.BindingMapper {
	class DesignBindingMapInfo : BindingMapInfo {
		public DesignBinding DesignBinding { get; set; }
	}
}
