/*
 * Stand-in for the reporting engine's expression validator: the common checks plus no empty
 * field reference.
 */
using DevExpress.Data.Filtering.Helpers;

namespace DevExpress.XtraReports.Native {
	public partial class ReportsCriteriaOperatorValidator : ErrorsEvaluatorCriteriaValidator {
		public override string Validate(string expression) {
			string error = base.Validate(expression);
			if(error == null && expression != null && expression.Contains("[]"))
				return "Empty field name";
			return error;
		}
	}
}
