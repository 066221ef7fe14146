/*
 * Stand-in for the reporting engine's base of text controls, its in-place editing part: the text
 * shown with data-field display names, and whether display names are in use.
 */
using DevExpress.XtraReports.Native;

namespace DevExpress.XtraReports.UI {
	public partial class XRFieldEmbeddableControl : IDisplayNamePropertyContainer {
		public bool UseDisplayNames { get { return RootReport != null && RootReport.UseDisplayNames; } }
		public string GetDisplayPropertyWithDisplayColumnNames() {
			if(!UseDisplayNames || Report == null)
				return Text;
			return DevExpress.XtraReports.Expressions.Native.ReportExpressionEditorDescriptor.ToDisplayNamesSafe(Report, Text);
		}
	}
}
