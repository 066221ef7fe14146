/*
 * Stand-in for the reporting engine's shortcut from a string id to its localized text.
 */
namespace DevExpress.XtraReports.Localization {
	public static partial class ReportStringIdExtensions {
		public static string GetString(this ReportStringId id) {
			return ReportLocalizer.GetString(id);
		}
	}
}
