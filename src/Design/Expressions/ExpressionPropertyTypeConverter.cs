/*
 * Converter of an expression row's value: the expression text as it is typed and shown.
 */
using System.ComponentModel;

namespace DevExpress.XtraReports.Design.Expressions {
	class ExpressionPropertyTypeConverter : StringConverter {
	}
}
