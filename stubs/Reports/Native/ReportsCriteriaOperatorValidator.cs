/*
 * Stand-in for the reporting engine's expression validator: the common checks plus no empty
 * field reference, and a Boolean result where the editor settings ask for one.
 */
using DevExpress.Data.Browsing;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.XtraReports.Localization;
using DevExpress.XtraReports.Native.ExpressionEditor;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Native {
	public partial class ReportsCriteriaOperatorValidator : ErrorsEvaluatorCriteriaValidator {
		readonly ConditionBooleanTypeValidator booleanValidator;
		public ReportsCriteriaOperatorValidator(ExpressionEditorSettings settings, DataPair data, XtraReport report) {
			if(settings.ResultType == typeof(bool))
				booleanValidator = new ConditionBooleanTypeValidator(data.Source, data.Member, report?.CalculatedFields, report?.Parameters);
		}
		public override string Validate(string expression) {
			string error = base.Validate(expression);
			if(error == null && expression != null && expression.Contains("[]"))
				return "Empty field name";
			if(error == null && booleanValidator != null && !booleanValidator.ValidateCondition(expression))
				return ReportLocalizer.GetString(ReportStringId.CondEditor_ResultOfExpressionShouldBeError);
			return error;
		}
	}
}
