/*
 * Stand-in for the reporting engine's description of a parameter's value expression: the
 * parameter, with no data source of its own.
 */
using System.Collections.Generic;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.Parameters;

namespace DevExpress.XtraReports.Expressions.Native {
	public partial class ReportParameterExpressionEditorDescriptor : IExpressionEditorDescriptor, IExpressionEditorColumnsProvider, IDisplayNamePropertyContainer {
		readonly Parameter parameter;
		public ReportParameterExpressionEditorDescriptor(Parameter parameter) {
			this.parameter = parameter;
		}
		public object Component { get { return parameter; } }
		public object DataSource { get { return null; } }
		public string DataMember { get { return null; } }
		public bool UseDisplayNames { get { return false; } }
		public IEnumerable<string> GetColumns() {
			yield break;
		}
	}
}
