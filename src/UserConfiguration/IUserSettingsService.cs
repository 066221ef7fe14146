/*
 * User settings keyed by category and property name; reads use the try pattern with an out value.
 */
using System.Windows.Forms;

namespace DevExpress.XtraReports.UserConfiguration {
	internal interface IUserSettingsService {
		bool TryGetPropertyValue(string categoryName, string propertyName, out object value);
		void SetPropertyValue(string categoryName, string propertyName, object value);
	}
}
