/*
 * Immutable pair of expression text and caret position; chaining to this() lets the constructor
 * assign the struct's auto-properties.
 */
namespace DevExpress.XtraReports.Design.Editors.ExpressionEditor {
    public struct ExpressionEditorInfo {
        public string Text { get; private set; }
        public int CaretPosition { get; private set; }
        public ExpressionEditorInfo(string text, int caretPosition)
            : this() {
            Text = text;
            CaretPosition = caretPosition;
        }
    }
}
