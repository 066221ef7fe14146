/*
 * Stand-in for the reporting engine's expression editor settings of a calculated field's
 * expression and of a formatting rule's condition, which yields a Boolean.
 */
namespace DevExpress.XtraReports.Native.ExpressionEditor {
	public partial class ExpressionEditorSettings {
		public static ExpressionEditorSettings CreateForCalculatedField() {
			return new ExpressionEditorSettings { Caption = "Expression Editor" };
		}
		public static ExpressionEditorSettings CreateForFormattingRule() {
			return new ExpressionEditorSettings { Caption = "Condition Editor", ResultType = typeof(bool) };
		}
	}
}
