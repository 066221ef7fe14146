/*
 * Stand-in for the reporting engine's description of an expression edited for a report control:
 * the control, the data of its report and the report parameters it may use.
 */
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Expressions.Native {
	public partial class ReportExpressionEditorDescriptor : IExpressionEditorDescriptor, IExpressionEditorColumnsProvider, DevExpress.XtraReports.Native.IDisplayNamePropertyContainer {
		readonly XtraReportBase report;
		readonly XRControl control;
		public ReportExpressionEditorDescriptor(XtraReportBase report, XRControl control) {
			this.report = report;
			this.control = control;
		}
		public object Component { get { return control; } }
		public object DataSource { get { return report?.GetEffectiveDataSource(); } }
		public string DataMember { get { return report?.DataMember; } }
		public bool UseDisplayNames { get { return (report?.RootReport as DevExpress.XtraReports.Native.IDisplayNamePropertyContainer)?.UseDisplayNames ?? false; } }
		public IEnumerable<string> GetColumns() {
			XtraReport root = report?.RootReport;
			return root != null ? root.Parameters.Select(p => "?" + p.Name).ToArray() : new string[0];
		}
	}
}
