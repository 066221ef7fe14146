/*
 * Stand-in for the reporting engine's calculated field as a data container: with no data source of
 * its own it is computed over the report's, along its data member or else the report's.
 */
using System.ComponentModel;

namespace DevExpress.XtraReports.UI {
	public partial class CalculatedField {
		[Browsable(false)]
		public XtraReport Report { get; internal set; }
		public override object GetEffectiveDataSource() {
			return DataSource ?? Report?.GetEffectiveDataSource();
		}
		public override string GetEffectiveDataMember() {
			return DataSource == null && string.IsNullOrEmpty(DataMember) && Report != null ? Report.GetEffectiveDataMember() : DataMember;
		}
	}
}
