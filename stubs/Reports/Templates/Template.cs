/*
 * Stand-in for the reporting engine's report template.
 */
namespace DevExpress.XtraReports.Templates {
	public partial class Template {
	}
}
