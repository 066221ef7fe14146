/*
 * Stand-in for the reporting engine's localizer: a readable text built from the string id.
 */
using System.Text.RegularExpressions;

namespace DevExpress.XtraReports.Localization {
	public partial class ReportLocalizer {
		public static string GetString(ReportStringId id) {
			string name = id.ToString();
			int separator = name.IndexOf('_');
			if(separator >= 0)
				name = name.Substring(separator + 1);
			return Regex.Replace(name, "(?<=[a-z])(?=[A-Z])", " ");
		}
	}
}
