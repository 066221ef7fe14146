/*
 * One code completion entry: its text plus an icon identifier drawn from the symbol-kind
 * enumeration.
 */
namespace DevExpress.XtraReports.Design.CodeCompletion {
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1815:OverrideEqualsAndOperatorEqualsOnValueTypes", Justification = "Reviewed.")]
    public struct Completion {
        public string Text;
        public CodeCompletionIconId IconId;
    }
}
