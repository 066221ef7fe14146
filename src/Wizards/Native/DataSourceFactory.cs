/*
 * Builds a data source and data member from a wizard data source model through a service provider.
 */
using System;
using DevExpress.DataAccess.Wizard.Model;
using DevExpress.Data.Utils;

namespace DevExpress.XtraReports.Wizards.Native {
	public class DataSourceFactory : IDataSourceFactory {
		IServiceProvider serviceProvider;

		public DataSourceFactory() {}
		public DataSourceFactory(IServiceProvider serviceProvider) {
			this.serviceProvider = serviceProvider;
		}
		/// <summary>
		/// With no provider, both outputs are null. Otherwise the work goes to the
		/// IWizardCustomizationService taken from the provider, which is used without a null check.
		/// </summary>
		public void CreateDataSource(IDataSourceModel model, out object dataSource, out string dataMember) {
			if(serviceProvider == null) {
				dataSource = null;
				dataMember = null;
				return;
			}
			var service = serviceProvider.GetService<IWizardCustomizationService>();
			service.CreateDataSourceSafely(model, out dataSource, out dataMember);
		}
	}
}
