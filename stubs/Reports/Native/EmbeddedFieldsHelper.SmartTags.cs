/*
 * Stand-in for the reporting engine's helper of embedded field references: the fields a control's
 * text embeds in brackets ("[Name]" or "[Name!{0:c}]"), a format string reduced to its format
 * part, and a new format string for one embedded field.
 */
using System.Text.RegularExpressions;
using DevExpress.Data;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Native {
	public static partial class EmbeddedFieldsHelper {
		static readonly Regex fieldPattern = new Regex(@"\[([^\[\]!]+)(?:!([^\[\]]*))?\]");
		public static MailMergeFieldInfoCollection GetEmbeddedFieldInfos(XRControl control) {
			var infos = new MailMergeFieldInfoCollection();
			foreach(Match match in fieldPattern.Matches(control.Text ?? string.Empty))
				infos.Add(new MailMergeFieldInfo(match.Groups[1].Value, match.Index, match.Index + match.Length) { FormatString = match.Groups[2].Value });
			return infos;
		}
		public static string GetClearFormatString(string formatString) {
			Match match = Regex.Match(formatString ?? string.Empty, @"^\{0:(.*)\}$");
			return match.Success ? match.Groups[1].Value : formatString ?? string.Empty;
		}
		public static void ChangeFormatString(XRFieldEmbeddableControl control, MailMergeFieldInfo info, string formatString) {
			string text = control.Text;
			control.Text = text.Substring(0, info.StartPosition) + MailMergeFieldInfo.WrapColumnInfoInBrackets(info.DisplayName, formatString) + text.Substring(info.EndPosition);
		}
	}
}
