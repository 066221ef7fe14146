/*
 * Stand-in for the reporting engine's formatting rule as a data container: its condition is
 * written over its own data source and member, or over the report's when it has none.
 */
using DevExpress.Data;
using DevExpress.XtraReports.Native;

namespace DevExpress.XtraReports.UI {
	public partial class FormattingRule : IDataContainerBase2, IDisplayNamePropertyContainer {
		public object DataSource { get; set; }
		public string DataMember { get; set; }
		public object GetEffectiveDataSource() {
			return DataSource ?? Owner?.Report?.GetEffectiveDataSource();
		}
		public string GetEffectiveDataMember() {
			return DataSource == null && Owner?.Report != null ? Owner.Report.GetEffectiveDataMember() : DataMember;
		}
		bool IDisplayNamePropertyContainer.UseDisplayNames { get { return false; } }
	}
}
