/*
 * Builds the report a new designer document starts from, using the user's default page settings.
 * It starts from XtraReport.GetDefaultReport, copies the unit, paper kind, page size, roll paper,
 * orientation and margins, and then sizes the margin bands to match the margins. GetType accepts
 * only report types.
 */
using System;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;

namespace DevExpress.XtraReports.UserDesigner.Native.ReportSettings {
	class DefaultReportTypeService : ReportTypeService {
		DevExpress.XtraReports.UserDesigner.ReportSettings settings;
		public DefaultReportTypeService(DevExpress.XtraReports.UserDesigner.ReportSettings settings) {
			this.settings = settings;
		}
		public XtraReport GetDefaultReport() {
			XtraReport report = XtraReport.GetDefaultReport();
			// The unit is assigned before the update block and before any size or margin value is
			// copied.
			report.ReportUnit = settings.ReportUnit;
			report.BeginUpdate();
			report.PaperKind = settings.PaperKind;
			report.PageWidth = settings.PageWidth;
			report.PageHeight = settings.PageHeight;
			report.RollPaper = settings.RollPaper;
			report.Landscape = settings.Landscape;
			report.Margins = settings.Margins;
			// Band heights are read back from report.Margins after assignment, so a top margin of
			// 100 gives a TopMargin band 100 high.
			SetBandHeight(report, BandKind.TopMargin, report.Margins.Top);
			SetBandHeight(report, BandKind.BottomMargin, report.Margins.Bottom);
			report.EndUpdate();
			return report;
		}
		public Type GetType(Type reportType) {
			// Accepts XtraReport or any subclass unchanged; any other type, and null (for which
			// IsAssignableFrom returns false), throws.
			if (typeof(XtraReport).IsAssignableFrom(reportType))
				return reportType;
			throw new ArgumentOutOfRangeException("reportType");
		}
		static void SetBandHeight(XtraReport report, BandKind kind, float height) {
			Band band = report.Bands[kind];
			// Missing margin bands are skipped.
			if (band != null)
				band.HeightF = height;
		}
	}
}
