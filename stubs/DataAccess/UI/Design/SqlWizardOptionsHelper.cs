/*
 * Stand-in for the data layer's helper that reads the SQL wizard options a designer host carries.
 */
using System;
using DevExpress.DataAccess.Wizard;

namespace DevExpress.DataAccess.UI.Design {
	public static partial class SqlWizardOptionsHelper {
		public static SqlWizardOptions GetSqlWizardOptions(IServiceProvider provider) {
			object options = provider.GetService(typeof(SqlWizardOptions));
			return options is SqlWizardOptions ? (SqlWizardOptions)options : SqlWizardOptions.None;
		}
	}
}
