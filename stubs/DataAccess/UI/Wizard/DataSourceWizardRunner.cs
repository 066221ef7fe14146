/*
 * Stand-in for the data layer's runner of the data source wizard: the paged wizard runner in the
 * default context, owned by the owner window and titled as the data source wizard.
 */
using System;
using System.Windows.Forms;
using DevExpress.DataAccess.Wizard.Model;
using DevExpress.LookAndFeel;

namespace DevExpress.DataAccess.UI.Wizard {
	public partial class DataSourceWizardRunner<TModel> : DataSourceWizardRunnerBase<TModel> where TModel : IDataSourceModel {
		public DataSourceWizardRunner(Type startPage, UserLookAndFeel lookAndFeel, IWin32Window owner) : base(startPage, new DefaultWizardRunnerContext(lookAndFeel, owner)) {
			WizardTitle = "Data Source Wizard";
		}
	}
}
