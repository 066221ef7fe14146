/*
 * Shared logic for editing Boolean conditions. It adds variables to the input categories. It
 * checks that an expression yields a Boolean, using the component's effective data source and
 * member and the report's calculated fields and parameters. Subclasses supply the report, which
 * may be null.
 */
namespace DevExpress.XtraReports.Design {
	using DevExpress.Data;
	using DevExpress.XtraReports.Localization;
	using DevExpress.XtraReports.UI;

	public abstract class ConditionEditorLogic : ReportsExpressionEditorLogic {
		protected abstract XtraReport Report { get; }
		public ConditionEditorLogic(IExpressionEditorWithParameters editor, IDataContainerBase2 dataComponent)
			: base(editor, dataComponent) {
		}
		IDataContainerBase2 DataContainerComponent { get { return (IDataContainerBase2)contextInstance; } }
		protected override object[] GetListOfInputTypesObjects() {
			return new object[] {
				editor.GetResourceString("Functions.Text"),
				editor.GetResourceString("Operators.Text"),
				editor.GetResourceString("Fields.Text"),
				editor.GetResourceString("Constants.Text"),
				editor.GetResourceString("Variables.Text"),
				editor.GetResourceString("Parameters.Text")
			};
		}
		protected override void ValidateExpressionEx(string expression) {
			var report = Report;
			// With no report, null calculated fields and null parameters go to the validator, and
			// validation still runs.
			var calcFields = report != null ? report.CalculatedFields : null;
			var parameters = report != null ? report.Parameters : null;
			var validator = new DevExpress.XtraReports.Native.ConditionBooleanTypeValidator(GetEffectiveDataSource(), GetDataMember(), calcFields, parameters);
			// A non-Boolean result throws the localized error at once, so the base checks run only
			// for conditions that pass this test.
			if (!validator.ValidateCondition(expression)) {
				throw new ExpressionValidationException(ReportLocalizer.GetString(ReportStringId.CondEditor_ResultOfExpressionShouldBeError));
			}
			base.ValidateExpressionEx(expression);
		}
		internal override object GetEffectiveDataSource() {
			return DataContainerComponent.GetEffectiveDataSource();
		}
		internal override string GetDataMember() {
			return DataContainerComponent.GetEffectiveDataMember();
		}
	}
}
