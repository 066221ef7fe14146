/*
 * Stand-in for the data layer's source of the validator an expression editor checks expressions with.
 */
using DevExpress.Data.Filtering.Helpers;

namespace DevExpress.Data.Controls.ExpressionEditor {
	public interface ICriteriaOperatorValidatorProvider {
		ErrorsEvaluatorCriteriaValidator GetCriteriaOperatorValidator(ExpressionEditorContext context);
	}
}
