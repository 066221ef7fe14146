/*
 * The view of the wizard page that configures a cross tab: it is given the data source, data
 * member and the fields chosen so far, and gives back the column, row and data fields.
 */
using System.Collections.Generic;
using DevExpress.XtraReports.Wizards.CrossTab;

namespace DevExpress.XtraReports.Wizards.Views {
	public interface IConfigureCrossTabPageView {
		void Initialize(object dataSource, string dataMember, IEnumerable<CrossTabFieldInfoBase> fieldInfo);
		IEnumerable<CrossTabColumnFieldInfo> GetColumnFieldInfo();
		IEnumerable<CrossTabRowFieldInfo> GetRowFieldInfo();
		IEnumerable<CrossTabDataFieldInfo> GetDataFieldInfo();
	}
}
