/*
 * Stand-in for the reporting engine's lookup of a localized string: a readable text built from
 * the id.
 */
using System.Text.RegularExpressions;

namespace DevExpress.XtraReports.Localization {
	public static partial class ReportStringIdExtensions {
		public static string GetString(this ReportStringId id) {
			string name = id.ToString();
			int i = name.IndexOf('_');
			return Regex.Replace(i < 0 ? name : name.Substring(i + 1), "(?<=[a-z])(?=[A-Z])", " ");
		}
	}
}
