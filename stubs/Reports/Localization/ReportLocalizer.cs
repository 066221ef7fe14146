/*
 * Stand-in for the reporting engine's localizer: a readable text built from the last part of the
 * string id, with a place for the value of a template.
 */
using System.Text.RegularExpressions;

namespace DevExpress.XtraReports.Localization {
	public partial class ReportLocalizer {
		public static string GetString(ReportStringId id) {
			string name = id.ToString();
			int separator = name.LastIndexOf('_');
			if(separator >= 0)
				name = name.Substring(separator + 1);
			string text = Regex.Replace(name, "(?<=[a-z])(?=[A-Z])", " ");
			return name.EndsWith("Template") ? text + " {0}" : text;
		}
	}
}
