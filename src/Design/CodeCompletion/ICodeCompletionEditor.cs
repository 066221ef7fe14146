/*
 * The contract an editor fulfils for code completion. It raises key events and a hide request. It
 * exposes its text, the caret as an offset and as a line and column, the symbol at an offset, its
 * screen bounds and popup position, and placeholder replacement.
 */
using System;
using System.Windows.Forms;

namespace DevExpress.XtraReports.Design.CodeCompletion
{
    public interface ICodeCompletionEditor
    {
        event KeyPressEventHandler KeyPress;
        event KeyEventHandler KeyDown;
        event KeyEventHandler KeyUp;

        event EventHandler HideAction;

        System.Drawing.Point GetCodeCompletionWindowPosition();
        string GetSymbolAtPosition(int position);
        string GetText(int start, int end);
        string GetWholeText();
        int GetCaretPosition();
        DocumentPosition GetCaretPoint();
        System.Drawing.Rectangle ScreenBounds { get; }
        void ReplaceText(PlaceHolder placeHolder, string text);
    }
}
