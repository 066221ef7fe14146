/*
 * Stand-in for the expression editor's validator provider: checks an expression with a validator
 * made by the registered factory.
 */
using System;
using DevExpress.Data.Controls.ExpressionEditor;
using DevExpress.Data.Filtering.Helpers;

namespace DevExpress.DataAccess.Native.ExpressionEditor {
	public partial class CriteriaOperatorValidatorProvider : ICriteriaOperatorValidatorProvider {
		readonly Func<ErrorsEvaluatorCriteriaValidator> createValidator;
		public CriteriaOperatorValidatorProvider(Func<ErrorsEvaluatorCriteriaValidator> createValidator) {
			this.createValidator = createValidator;
		}
		public ErrorsEvaluatorCriteriaValidator GetCriteriaOperatorValidator(ExpressionEditorContext context) {
			return createValidator();
		}
	}
}
