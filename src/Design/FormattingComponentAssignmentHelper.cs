/*
 * Tells which report elements take a style or a formatting rule dropped on them: any control or
 * band, but not a report itself.
 */
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	public static class FormattingComponentAssignmentHelper {
		public static bool CanAssignStyle(XRControl control) {
			return control != null && !(control is XtraReportBase);
		}
		public static bool CanAssignRule(XRControl control) {
			return control != null && !(control is XtraReportBase);
		}
	}
}
