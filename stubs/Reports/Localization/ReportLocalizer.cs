/*
 * Stand-in for the reporting engine's localizer: the text of a string id is built from the id's
 * name, its words split apart (UD_ReportExplorerDockPanel gives "Report Explorer Dock Panel").
 */
using System.Text;

namespace DevExpress.XtraReports.Localization {
	public partial class ReportLocalizer {
		public static string GetString(ReportStringId id) {
			string name = id.ToString();
			int prefixEnd = name.IndexOf('_');
			if(prefixEnd > 0 && prefixEnd < name.Length - 1 && name.Substring(0, prefixEnd).ToUpperInvariant() == name.Substring(0, prefixEnd))
				name = name.Substring(prefixEnd + 1);
			StringBuilder text = new StringBuilder();
			for(int i = 0; i < name.Length; i++) {
				char c = name[i];
				if(c == '_') {
					text.Append(' ');
					continue;
				}
				if(i > 0 && char.IsUpper(c) && char.IsLower(name[i - 1]))
					text.Append(' ');
				text.Append(c);
			}
			return text.ToString().Replace("  ", " ");
		}
	}
}
