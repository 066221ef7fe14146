/*
 * Stand-in for the expression editor's description of a parameter's expression.
 */
using DevExpress.XtraReports.Expressions.Native;
using DevExpress.XtraReports.Parameters;

namespace DevExpress.Utils.UI.Native.ExpressionEditor {
	public partial class ParameterExpressionEditorDescriptor : IExpressionEditorDescriptor {
		readonly Parameter parameter;
		public ParameterExpressionEditorDescriptor(Parameter parameter) {
			this.parameter = parameter;
		}
		public object Component { get { return parameter; } }
		public object DataSource { get { return null; } }
		public string DataMember { get { return null; } }
	}
}
