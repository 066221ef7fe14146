/*
 * Stand-in for the data layer's criteria validator that collects the errors found in an expression.
 */
namespace DevExpress.Data.Filtering.Helpers {
	public partial class ErrorsEvaluatorCriteriaValidator {
	}
}
