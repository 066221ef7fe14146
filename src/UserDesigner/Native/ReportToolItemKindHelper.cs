/*
 * Names the kinds of designer tool items that a tree-list item helper serves.
 */
namespace DevExpress.XtraReports.UserDesigner.Native {
	public static class ReportToolItemKindHelper {
		public const string ErrorList = "ErrorList";
	}
}
