/*
 * Stand-in for the reporting engine's expression descriptor of a report: converts the field names
 * in brackets of an expression between real names and display names; a name it can't map stays.
 */
using System.Text.RegularExpressions;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Expressions.Native {
	public partial class ReportExpressionEditorDescriptor {
		public static string ToRealNamesSafe(XtraReportBase report, string expression) {
			return Convert(expression, name => report.GetFieldRealName(name));
		}
		public static string ToDisplayNamesSafe(XtraReportBase report, string expression) {
			return Convert(expression, name => report.GetFieldDisplayName(name));
		}
		static string Convert(string expression, System.Func<string, string> map) {
			if(string.IsNullOrEmpty(expression))
				return expression;
			return Regex.Replace(expression, @"\[([^\[\]]+)\]", m => "[" + map(m.Groups[1].Value) + "]");
		}
	}
}
