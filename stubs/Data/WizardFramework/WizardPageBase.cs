/*
 * Stand-in for the wizard framework's page presenter: it works on the wizard's model with the
 * services of the wizard's client, builds its controls once, and leaves the choices and the next
 * page to each page.
 */
using System;
using System.Windows.Forms;
using DevExpress.DataAccess.UI.Wizard;

namespace DevExpress.Data.WizardFramework {
	public abstract partial class WizardPageBase<TModel> : IWizardPage {
		Control view;
		public TModel Model { get; internal set; }
		public DataSourceWizardClientUI Client { get; internal set; }
		public Control View { get { return view ?? (view = CreateView()); } }
		protected abstract Control CreateView();
		public abstract void Commit();
		public abstract Type GetNextPageType();
	}
}
