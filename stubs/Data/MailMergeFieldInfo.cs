/*
 * Stand-in for the data layer's mail-merge field: a bracketed field name found in a text, with
 * where it starts and ends.
 */
namespace DevExpress.Data {
	public partial class MailMergeFieldInfo {
		public MailMergeFieldInfo(string displayName, int startPosition, int endPosition) {
			DisplayName = displayName;
			StartPosition = startPosition;
			EndPosition = endPosition;
		}
		public string DisplayName { get; private set; }
		public int StartPosition { get; private set; }
		public int EndPosition { get; private set; }
		public static string WrapColumnInfoInBrackets(string columnName, string formatString) {
			return string.IsNullOrEmpty(formatString) ? "[" + columnName + "]" : "[" + columnName + "!" + formatString + "]";
		}
	}
}
