/*
 * Stand-in for the reporting engine's description of an expression edited for a cross-tab cell:
 * the cell, the data of its cross tab and the report parameters it may use.
 */
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UI.CrossTab;

namespace DevExpress.XtraReports.Expressions.Native {
	public partial class CrossTabExpressionEditorDescriptor : IExpressionEditorDescriptor, IExpressionEditorColumnsProvider, DevExpress.XtraReports.Native.IDisplayNamePropertyContainer {
		readonly XRCrossTabCell cell;
		public CrossTabExpressionEditorDescriptor(XRCrossTabCell cell) {
			this.cell = cell;
		}
		public object Component { get { return cell; } }
		public object DataSource { get { return cell.Report?.GetEffectiveDataSource(); } }
		public string DataMember { get { return cell.Report?.DataMember; } }
		public bool UseDisplayNames { get { return (cell.Report?.RootReport as DevExpress.XtraReports.Native.IDisplayNamePropertyContainer)?.UseDisplayNames ?? false; } }
		public IEnumerable<string> GetColumns() {
			XtraReport root = cell.Report?.RootReport;
			return root != null ? root.Parameters.Select(p => "?" + p.Name).ToArray() : new string[0];
		}
	}
}
