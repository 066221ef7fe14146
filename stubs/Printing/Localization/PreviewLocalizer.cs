/*
 * Stand-in for the printing library's localizer: a readable text built from the string's id
 * (Msg_InvalidFile gives "Invalid File").
 */
using System.Text.RegularExpressions;

namespace DevExpress.XtraPrinting.Localization {
	public static partial class PreviewLocalizer {
		public static string GetString(PreviewStringId id) {
			if(id == PreviewStringId.PaperSizeDescription)
				return "{0} x {1}";
			string name = id.ToString();
			name = name.Substring(name.IndexOf('_') + 1);
			return Regex.Replace(name, "(?<=[a-z])(?=[A-Z])", " ");
		}
	}
}
