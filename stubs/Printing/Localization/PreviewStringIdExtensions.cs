/*
 * Stand-in for the printing library's lookup of a localized string: a readable text built from
 * the id.
 */
using System.Text.RegularExpressions;

namespace DevExpress.XtraPrinting.Localization {
	public static partial class PreviewStringIdExtensions {
		public static string GetString(this PreviewStringId id) {
			string name = id.ToString();
			int i = name.IndexOf('_');
			return Regex.Replace(i < 0 ? name : name.Substring(i + 1), "(?<=[a-z])(?=[A-Z])", " ");
		}
	}
}
