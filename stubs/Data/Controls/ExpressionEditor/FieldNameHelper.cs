/*
 * Stand-in for the expression editor's helper that writes a field reference at the caret: in
 * brackets unless the caret is already inside an open bracket.
 */
namespace DevExpress.Data.Controls.ExpressionEditor {
	public partial class FieldNameHelper {
		readonly string text;
		public FieldNameHelper(string text) {
			this.text = text ?? string.Empty;
		}
		public string GetFieldName(string dataMember, int caretPosition, bool keepAsIs) {
			if(keepAsIs)
				return dataMember;
			string before = text.Substring(0, System.Math.Max(0, System.Math.Min(caretPosition, text.Length)));
			bool insideBracket = before.LastIndexOf('[') > before.LastIndexOf(']');
			return insideBracket ? dataMember : "[" + dataMember + "]";
		}
	}
}
