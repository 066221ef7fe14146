/*
 * Decides whether parameter expressions may be edited; a parameter qualifies only if it is neither
 * a range parameter nor multi-value.
 */
using System.ComponentModel;
using DevExpress.Utils.UI.Native.Parameters;
using DevExpress.XtraReports.Parameters;
	
namespace DevExpress.XtraReports.Design.Editors.ExpressionEditor {
    public class ReportExpressionEditorParameterAdapter : IParameterModelAdapter {
        public static bool AllowEdit(Parameter parameter, PropertyDescriptor property) {
            // Other properties always stay editable. ValueExpression or an expression descriptor
            // is editable only when IsAllowed passes, so a multi-value parameter's ValueExpression
            // yields false.
            return (property.Name != "ValueExpression" && !(property is ParameterExpressionPropertyDescriptor)) || IsAllowed(parameter);
        }
        public static bool IsAllowed(Parameter parameter) {
            return !parameter.IsRangeParameter && !parameter.MultiValue;
        }
        bool IParameterModelAdapter.AllowEditExpression(object instance, PropertyDescriptor propertyDescriptor) {
            return AllowEdit((Parameter)instance, propertyDescriptor);
        }
        bool IParameterModelAdapter.IsExpressionAllowed(object instance) {
            return IsAllowed((Parameter)instance);
        }
    }
}
