/*
 * End wizard page: report file name, path and whether to add it to a project.
 */
using System;

namespace DevExpress.XtraReports.ReportGeneration.Wizard {
	public interface IWizardEndPageView {
		bool AddToProject { get; set; }
		string ReportFileName { get; set; }
		string ReportFilePath { get; set; }
		event EventHandler PageLoad;
	}
}
