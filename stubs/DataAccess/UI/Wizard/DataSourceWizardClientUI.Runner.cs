/*
 * Stand-in part of the data layer's wizard client: the page a wizard shows once its data source
 * pages are done (none: the data source wizard ends there).
 */
using System;

namespace DevExpress.DataAccess.UI.Wizard {
	public partial class DataSourceWizardClientUI {
		internal virtual Type GetPageAfterDataSource() {
			return null;
		}
	}
}
