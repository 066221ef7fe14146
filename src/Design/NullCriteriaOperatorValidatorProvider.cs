/*
 * Supplies no criteria validator: every request returns null, so this provider gives expressions
 * no validation.
 */
using DevExpress.Data.Controls.ExpressionEditor;
using DevExpress.Data.Filtering.Helpers;

namespace DevExpress.XtraReports.Design {
    public class NullCriteriaOperatorValidatorProvider : ICriteriaOperatorValidatorProvider {
        public DevExpress.Data.Filtering.Helpers.ErrorsEvaluatorCriteriaValidator GetCriteriaOperatorValidator(ExpressionEditorContext context) {
			return null;
        }
    }
}
