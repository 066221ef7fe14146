/*
 * Root report designer: after a data container's data source changes, its data member is kept
 * while the new source still has the list it starts with; otherwise it names the first table of a
 * new data set, or is emptied. A change that carries no new source leaves the member alone.
 */
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	public partial class ReportDesignerBase {
		public static void SetDataMember(XRControl control, object dataSource) {
			PropertyDescriptor property = TypeDescriptor.GetProperties(control)["DataMember"];
			if(property == null || dataSource == null)
				return;
			string dataMember = property.GetValue(control) as string;
			string list = string.IsNullOrEmpty(dataMember) ? string.Empty : dataMember.Split('.')[0];
			DataSet dataSet = dataSource as DataSet;
			if(dataSet != null) {
				if(dataSet.Tables.Count > 0 && !dataSet.Tables.Contains(list))
					property.SetValue(control, dataSet.Tables[0].TableName);
			} else if(list.Length > 0 && ListBindingHelper.GetListItemProperties(dataSource).Find(list, true) == null)
				property.SetValue(control, string.Empty);
		}
	}
}
