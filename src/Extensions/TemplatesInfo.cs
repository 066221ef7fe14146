/*
 * The report templates a template provider answers a search with.
 */
namespace DevExpress.XtraReports.Extensions {
	public class TemplatesInfo {
	}
}
