/*
 * Stand-in for the reporting engine's converter of expression field names: each bracketed data
 * field path of the report's data source is shown by the display names of its members.
 */
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Native {
	public static partial class CriteriaFieldNameConverter {
		public static string ToDisplayNames(XtraReportBase report, string expression, bool useBrackets) {
			if(string.IsNullOrEmpty(expression) || report == null)
				return expression;
			object dataSource = report.GetEffectiveDataSource();
			if(dataSource == null)
				return expression;
			return Regex.Replace(expression, @"\[([^\[\]]+)\]", match => {
				string path = match.Groups[1].Value;
				string dataMember = report.DataMember ?? string.Empty;
				string[] parts = path.Split('.');
				for(int i = 0; i < parts.Length; i++) {
					PropertyDescriptor property = ListBindingHelper.GetListItemProperties(dataSource, dataMember, null).Find(parts[i], false);
					if(property == null)
						return match.Value;
					dataMember = dataMember.Length == 0 ? parts[i] : dataMember + "." + parts[i];
					parts[i] = property.DisplayName;
				}
				string result = string.Join(".", parts);
				return useBrackets ? "[" + result + "]" : result;
			});
		}
	}
}
