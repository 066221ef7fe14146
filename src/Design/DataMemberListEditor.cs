/*
 * Two data member list editors that differ only in where they find the data source: a report's
 * effective data source, or the effective data source of a data container.
 */
using System;
using System.ComponentModel.Design;
using DevExpress.DataAccess.Design;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	using System.Windows.Forms;
	public class ReportDataMemberEditor : DataMemberListEditor {
		protected override object GetDataSource(object instance, IServiceProvider provider) {
			// Any other instance yields null as the data source.
			return instance is XtraReportBase ? ReportHelper.GetEffectiveDataSource((XtraReportBase)instance) : null;
		}
	}
	public class DataContainerDataMemberEditor : DataMemberListEditor {
		protected override object GetDataSource(object instance, IServiceProvider provider) {
			return instance is IDataContainer ? ((IDataContainer)instance).GetEffectiveDataSource() : null;
		}
	}
}
