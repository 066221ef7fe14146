/*
 * Stand-in for the reporting engine's report wizard settings: the kinds of report the wizard offers
 * and whether it builds master-detail reports.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DevExpress.XtraReports.Wizards {
	public partial class ReportWizardSettings {
		public List<ReportType> ReportTypes { get; } = Enum.GetValues(typeof(ReportType)).Cast<ReportType>().ToList();
		public bool UseMasterDetailReportWizard { get; set; }
	}
}
