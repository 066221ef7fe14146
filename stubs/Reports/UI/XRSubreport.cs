/*
 * Stand-in for the reporting engine's subreport control: a control that prints another report,
 * kept at a storage URL, with the bindings that pass values to that report's parameters.
 */
using System.ComponentModel;
using System.Drawing.Design;

namespace DevExpress.XtraReports.UI {
	[ToolboxItem(true)]
	public partial class XRSubreport : SubreportBase {
		readonly ParameterBindingCollection parameterBindings = new ParameterBindingCollection();
		[Editor("DevExpress.XtraReports.Design.ParameterBindingCollectionEditor, Designer", typeof(UITypeEditor))]
		public ParameterBindingCollection ParameterBindings { get { return parameterBindings; } }
		[Editor("DevExpress.XtraReports.Design.ReportUrlEditor, Designer", typeof(UITypeEditor))]
		public string ReportSourceUrl { get; set; } = string.Empty;
	}
}
