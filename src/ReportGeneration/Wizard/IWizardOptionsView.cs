/*
 * Wizard options view: report can be set, options are read-only, events signal option changes and
 * page load.
 */
using System;
using DevExpress.XtraReports.UI;
using DevExpress.XtraExport.Helpers;

namespace DevExpress.XtraReports.ReportGeneration.Wizard {
	public interface IWizardOptionsView {
		XtraReport Report { get; set; }
		ReportGenerationOptions Options { get; }

		event EventHandler OptionsChanged;
		event EventHandler PageLoad;
	}
}
