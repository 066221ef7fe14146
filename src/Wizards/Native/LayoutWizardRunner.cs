/*
 * The report wizard over data the model already holds: it starts at the report type page and goes
 * on to the report's layout, skipping the data source pages.
 */
using DevExpress.DataAccess.UI.Wizard;
using DevExpress.XtraReports.Wizards.Presenters;

namespace DevExpress.XtraReports.Wizards.Native {
	public class LayoutWizardRunner<TModel> : XtraReportWizardRunnerBase<TModel> where TModel : XtraReportModel, new() {
		public LayoutWizardRunner(IWizardRunnerContext context) : base(typeof(ChooseReportTypePage<TModel>), context) {
		}
	}
}
