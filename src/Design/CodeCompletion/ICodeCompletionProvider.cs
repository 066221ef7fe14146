/*
 * A contract for fetching completions for text at a line and column, delivered through a callback.
 */
using System;
using System.Collections.Generic;

namespace DevExpress.XtraReports.Design.CodeCompletion
{
    public interface ICodeCompletionProvider
    {
        void GetCompletionsAsync(string text, int line, int column, Action<ICollection<Completion>> callback);
    }
}
