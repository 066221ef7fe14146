/*
 * Root report designer: after a data container's data source changes, its data member names the
 * first table of a new data set (unless it already names one of them) and is empty otherwise.
 */
using System.ComponentModel;
using System.Data;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	public partial class ReportDesignerBase {
		public static void SetDataMember(XRControl control, object dataSource) {
			PropertyDescriptor property = TypeDescriptor.GetProperties(control)["DataMember"];
			if(property == null)
				return;
			string dataMember = property.GetValue(control) as string;
			DataSet dataSet = dataSource as DataSet;
			if(dataSet != null && dataSet.Tables.Count > 0) {
				if(string.IsNullOrEmpty(dataMember) || !dataSet.Tables.Contains(dataMember))
					property.SetValue(control, dataSet.Tables[0].TableName);
			} else if(!string.IsNullOrEmpty(dataMember))
				property.SetValue(control, string.Empty);
		}
	}
}
