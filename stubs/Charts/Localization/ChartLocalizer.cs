/*
 * Stand-in for the chart library's localizer: a readable text built from the string id.
 */
using System.Text.RegularExpressions;

namespace DevExpress.XtraCharts.Localization {
	public static partial class ChartLocalizer {
		public static string GetString(ChartStringId id) {
			return Regex.Replace(id.ToString(), "(?<=[a-z])(?=[A-Z])", " ");
		}
	}
}
