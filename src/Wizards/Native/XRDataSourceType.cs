/*
 * The kinds of data source a report's data source wizard offers.
 */
using System;
using System.Linq;
using DevExpress.DataAccess.Wizard;
using DevExpress.DataAccess.Wizard.Model;

namespace DevExpress.XtraReports.Wizards.Native {
	public static class XRDataSourceType {
		public static DataSourceTypes All { get { return new DataSourceTypes(Enum.GetValues(typeof(DataSourceType)).Cast<DataSourceType>()); } }
		public static DataSourceTypes AllEx { get { return All; } }
	}
}
