/*
 * Adapts the report expression editor to a calculated field. It offers functions, operators,
 * fields, constants and parameters as input categories. It starts from the field's current
 * expression text. Field names are resolved against the calculated field's effective data source
 * and data member.
 */
namespace DevExpress.XtraReports.Design {
	using DevExpress.XtraReports.Localization;
	using DevExpress.XtraReports.UI;
	using DevExpress.Data.Filtering;
	using DevExpress.XtraReports.Native;

	public class CalculatedFieldExpressionEditorLogic : ReportsExpressionEditorLogic {
		public CalculatedFieldExpressionEditorLogic(IExpressionEditorWithParameters editor, CalculatedField calculatedField)
			: base(editor, calculatedField) {
		}
		CalculatedField CalculatedField { get { return (CalculatedField)contextInstance; } }
		protected override object[] GetListOfInputTypesObjects() {
			return new object[]{
				editor.GetResourceString("Functions.Text"),
				editor.GetResourceString("Operators.Text"),
				editor.GetResourceString("Fields.Text"),
				editor.GetResourceString("Constants.Text"),
				editor.GetResourceString("Parameters.Text"),
			};
		}
		protected override string GetExpressionMemoEditText() {
			return CalculatedField.Expression;
		}
		internal override object GetEffectiveDataSource() {
			return ((DataContainerComponent)CalculatedField).GetEffectiveDataSource();
		}
		/// <summary>
		/// Condition editors use the effective data member, but this returns the DataMember value
		/// exactly as it is set.
		/// </summary>
		internal override string GetDataMember() {
			return ((DataContainerComponent)CalculatedField).DataMember;
		}
	}
}
