/*
 * Stand-in for the reporting engine's list of band kinds.
 */
using System.ComponentModel;

namespace DevExpress.XtraReports.UI {
	public enum BandKind {
		None,
		TopMargin,
		ReportHeader,
		PageHeader,
		GroupHeader,
		Detail,
		GroupFooter,
		ReportFooter,
		PageFooter,
		BottomMargin,
		DetailReport,
		SubBand,
		VerticalHeader,
		VerticalDetail,
		VerticalTotal
	}
}
