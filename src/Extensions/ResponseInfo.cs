/*
 * The answer a template provider gives to a data request.
 */
namespace DevExpress.XtraReports.Extensions {
	public class ResponseInfo {
	}
}
