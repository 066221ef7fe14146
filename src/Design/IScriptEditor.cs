/*
 * A script editor contract covering text and line count, a modified flag, compiler error
 * highlighting and caret placement.
 */
namespace DevExpress.XtraReports.Design {
    using System.CodeDom.Compiler;
    public interface IScriptEditor {
        string Text { get; set; }
        void AppendText(string text);
        int LinesCount { get; }
        bool Modified { get; set; }
        void HighlightErrors(CompilerErrorCollection errors);
        void SetCaretPosition(int line, int column);
    }
}
