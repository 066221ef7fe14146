/*
 * Stand-in for the reporting engine's report wizard page that picks the kind of report: a list of
 * the kinds the wizard's settings offer, the model's kind selected. An empty report ends the wizard;
 * a report over data the model already holds goes on to its fields, any other to the data source
 * pages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.WizardFramework;
using DevExpress.DataAccess.Wizard.Model;
using DevExpress.DataAccess.Wizard.Presenters;

namespace DevExpress.XtraReports.Wizards.Presenters {
	public partial class ChooseReportTypePage<TModel> : WizardPageBase<TModel> where TModel : ReportModel, IDataSourceModel {
		ListBox types;
		protected override Control CreateView() {
			XtraReportWizardClient<TModel> client = Client as XtraReportWizardClient<TModel>;
			IEnumerable<ReportType> offered = client != null && client.ReportWizardSettings != null ? client.ReportWizardSettings.ReportTypes : Enum.GetValues(typeof(ReportType)).Cast<ReportType>();
			types = new ListBox() { Name = "reportTypes" };
			foreach(ReportType type in offered)
				types.Items.Add(type);
			types.SelectedItem = Model.ReportType;
			if(types.SelectedIndex < 0 && types.Items.Count > 0)
				types.SelectedIndex = 0;
			return types;
		}
		public override void Commit() {
			if(types.SelectedItem == null)
				throw new InvalidOperationException("Choose a report type.");
			Model.ReportType = (ReportType)types.SelectedItem;
		}
		public override Type GetNextPageType() {
			if(Model.ReportType == ReportType.Empty)
				return null;
			if(Model.RealDataSource != null || Model.DataSchema != null)
				return typeof(ChooseColumnsPage<TModel>);
			return typeof(ChooseDataSourceTypePage<TModel>);
		}
	}
}
