/*
 * Stand-in for the data layer's wizard runner: it lets the caller customize the wizard, makes the
 * wizard window through its context, runs the pages from the start page on the caller's model
 * with the client's services, and keeps the model once the user finishes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.Data.WizardFramework;
using DevExpress.DataAccess.Sql;
using DevExpress.DataAccess.Wizard.Model;

namespace DevExpress.DataAccess.UI.Wizard {
	public partial class DataSourceWizardRunnerBase<TModel> : IDisposable where TModel : IDataSourceModel {
		readonly Type startPage;
		readonly IWizardRunnerContext context;
		protected DataSourceWizardRunnerBase(Type startPage, IWizardRunnerContext context) {
			this.startPage = startPage;
			this.context = context;
		}
		public string WizardTitle { get; set; }
		public bool ShouldMoveToTheEndOfHistory { get; set; }
		public Size WizardSize { get; set; } = new Size(640, 480);
		public TModel WizardModel { get; private set; }
		public bool Run(DataSourceWizardClientUI client, TModel model, Action<IWizardCustomization<TModel>> customize) {
			WizardCustomization<TModel> customization = new WizardCustomization<TModel>(model, startPage);
			customization.RegisterInstance(client.DataSourceTypes);
			customization.RegisterInstance<IEnumerable<SqlDataConnection>>(client.ConnectionStorageService != null ? client.ConnectionStorageService.GetConnections() : new SqlDataConnection[0]);
			if(customize != null)
				customize(customization);
			using(WizardView view = (WizardView)context.CreateWizardView(WizardTitle, WizardSize)) {
				bool finished = view.Run(customization.StartPage, type => {
					WizardPageBase<TModel> page = (WizardPageBase<TModel>)Activator.CreateInstance(type);
					page.Model = model;
					page.Client = client;
					return page;
				});
				if(!finished)
					return false;
			}
			WizardModel = model;
			return true;
		}
		public void Dispose() {
		}
	}
}
