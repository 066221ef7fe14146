/*
 * Stand-in for the UI utilities' localizer: a readable text built from each id.
 */
using System.Text.RegularExpressions;

namespace DevExpress.Utils.UI.Localization {
	public static partial class UtilsUIStringIdExtensions {
		public static string GetString(this UtilsUIStringId id) {
			string name = Regex.Replace(id.ToString(), "^(MenuItem|PropertyGridButton)|Caption$", string.Empty);
			return Regex.Replace(name, "(?<=[a-z])(?=[A-Z])", " ");
		}
	}
}
