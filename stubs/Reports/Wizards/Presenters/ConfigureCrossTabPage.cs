/*
 * Stand-in for the reporting engine's report wizard page that lays out a cross tab: it shows the
 * view registered for IConfigureCrossTabPageView over the model's data source and member (or else
 * over its schema of the member's fields) with the fields chosen so far, and keeps the view's
 * column, row and data fields in the model. The wizard window gives the navigation, so the view's
 * own header and buttons stay hidden. It is the last page.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.WizardFramework;
using DevExpress.DataAccess.UI.Wizard.Views;
using DevExpress.DataAccess.Wizard.Model;
using DevExpress.XtraReports.Wizards.CrossTab;
using DevExpress.XtraReports.Wizards.Views;

namespace DevExpress.XtraReports.Wizards.Presenters {
	public partial class ConfigureCrossTabPage<TModel> : WizardPageBase<TModel> where TModel : ReportModel, IDataSourceModel {
		IConfigureCrossTabPageView view;
		protected override Control CreateView() {
			view = CreatePageView<IConfigureCrossTabPageView>();
			if(Model.RealDataSource != null)
				view.Initialize(Model.RealDataSource, Model.RealDataMember, Model.CrossTabFieldInfo);
			else
				view.Initialize(Model.DataSchema, null, Model.CrossTabFieldInfo);
			WizardViewBase wizardView = view as WizardViewBase;
			if(wizardView != null)
				wizardView.NavigationVisible = false;
			return (Control)view;
		}
		public override void Commit() {
			Model.CrossTabFieldInfo = view.GetColumnFieldInfo().Cast<CrossTabFieldInfoBase>().Concat(view.GetRowFieldInfo()).Concat(view.GetDataFieldInfo()).ToList();
		}
		public override Type GetNextPageType() {
			return null;
		}
	}
}
