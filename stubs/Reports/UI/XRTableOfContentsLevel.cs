/*
 * Stand-in for the reporting engine's level of a table of contents.
 */
namespace DevExpress.XtraReports.UI {
	public partial class XRTableOfContentsLevel {
	}
}
