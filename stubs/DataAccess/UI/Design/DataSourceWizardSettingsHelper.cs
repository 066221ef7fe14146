/*
 * Stand-in for the data layer's helper that reads the data source wizard settings a designer host carries.
 */
using System;
using DevExpress.DataAccess.Wizard;

namespace DevExpress.DataAccess.UI.Design {
	public static partial class DataSourceWizardSettingsHelper {
		public static DataSourceWizardSettings GetDataSourceWizardSettings(IServiceProvider provider) {
			return provider.GetService(typeof(DataSourceWizardSettings)) as DataSourceWizardSettings ?? new DataSourceWizardSettings();
		}
	}
}
