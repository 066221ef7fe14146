/*
 * Stand-in for the reporting engine's helper of embedded field references: whether a control's
 * text holds any, and the selection a character index gives (the whole field when it falls inside
 * one, else a caret there).
 */
using DevExpress.Data;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Native {
	public static partial class EmbeddedFieldsHelper {
		public static bool HasEmbeddedFieldNames(XRFieldEmbeddableControl control) {
			return control != null && control.HasEmbeddedFieldNames();
		}
		public static void GetSelectionProperties(string text, int charIndex, out int selStart, out int selLength) {
			foreach(MailMergeFieldInfo field in PlainTextMailMergeFieldInfosCalculator.Instance.CalcMailMergeFieldInfos(text)) {
				if(charIndex > field.StartPosition && charIndex < field.EndPosition) {
					selStart = field.StartPosition;
					selLength = field.EndPosition - field.StartPosition;
					return;
				}
			}
			selStart = charIndex;
			selLength = 0;
		}
	}
}
