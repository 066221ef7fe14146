/*
 * An expression editor that also exposes a parameter collection and shows or hides its parameters
 * editor.
 */
namespace DevExpress.XtraReports.Design {
    using DevExpress.Data.ExpressionEditor;
    using DevExpress.XtraReports.Parameters;

    public interface IExpressionEditorWithParameters : IExpressionEditor {
        ParameterCollection Parameters { get; }
        void ShowParametersEditor();
        void HideParametersEditor();
    }
}
