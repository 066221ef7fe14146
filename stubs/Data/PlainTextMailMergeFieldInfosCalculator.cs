/*
 * Stand-in for the data layer's finder of the mail-merge fields of a plain text: every "[Name]"
 * with its start at the opening bracket and its end just past the closing one.
 */
using System.Text.RegularExpressions;

namespace DevExpress.Data {
	public partial class PlainTextMailMergeFieldInfosCalculator {
		public static readonly PlainTextMailMergeFieldInfosCalculator Instance = new PlainTextMailMergeFieldInfosCalculator();
		public MailMergeFieldInfoCollection CalcMailMergeFieldInfos(string text) {
			MailMergeFieldInfoCollection result = new MailMergeFieldInfoCollection();
			if(string.IsNullOrEmpty(text))
				return result;
			foreach(Match match in Regex.Matches(text, @"\[([^\[\]]+)\]"))
				result.Add(new MailMergeFieldInfo(match.Groups[1].Value, match.Index, match.Index + match.Length));
			return result;
		}
	}
}
