/*
 * Stand-in for the reporting engine's helpers of data members in expressions: a field's path
 * made relative to the data member a control or cross tab prints under, in brackets.
 */
using DevExpress.Data.Browsing;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Expressions.Native {
	public static partial class ExpressionBindingHelper {
		public static string GetFullDataMember(object dataSource, string dataMember) {
			return dataMember ?? string.Empty;
		}
		public static string NormalizeDataMemberCore(string dataMember, string baseMember) {
			if(!string.IsNullOrEmpty(baseMember) && dataMember != null && dataMember.StartsWith(baseMember + "."))
				return dataMember.Substring(baseMember.Length + 1);
			return dataMember;
		}
		public static string NormalizeDataMember(DataContext dataContext, object dataSource, string dataMember, XRControl control) {
			XtraReportBase report = control != null ? control.Report : null;
			string baseMember = report != null ? report.DataMember : string.Empty;
			return NormalizeDataMember(dataContext, dataSource, dataMember, baseMember);
		}
		public static string NormalizeDataMember(DataContext dataContext, object dataSource, string dataMember, string baseMember) {
			if(string.IsNullOrEmpty(dataMember))
				return null;
			if(!string.IsNullOrEmpty(baseMember)) {
				if(!dataMember.StartsWith(baseMember + "."))
					return null;
				dataMember = dataMember.Substring(baseMember.Length + 1);
			}
			return NormalizeDataMember(dataMember);
		}
	}
}
