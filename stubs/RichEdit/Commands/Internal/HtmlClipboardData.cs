/*
 * Stand-in for the rich-text editor's reader of the clipboard's HTML format: the HTML between the
 * offsets its header gives, or the whole text when it has no header.
 */
using System.Text;
using System.Text.RegularExpressions;

namespace DevExpress.XtraRichEdit.Commands.Internal {
	public partial class HtmlClipboardData {
		public HtmlClipboardData(byte[] data) {
			string text = Encoding.UTF8.GetString(data);
			int start = GetOffset(text, "StartHTML");
			int end = GetOffset(text, "EndHTML");
			if(start < 0 || end < start || end > data.Length)
				HtmlContent = text;
			else
				HtmlContent = Encoding.UTF8.GetString(data, start, end - start);
		}
		public string HtmlContent { get; private set; }
		static int GetOffset(string text, string name) {
			Match match = Regex.Match(text, "^" + name + @":(-?\d+)", RegexOptions.Multiline);
			return match.Success ? int.Parse(match.Groups[1].Value) : -1;
		}
	}
}
