/*
 * The user's designer settings, by category and property name, kept with their types for as long
 * as the program runs and shared by every designer it opens.
 */
using System.Collections.Generic;

namespace DevExpress.XtraReports.UserConfiguration {
	class UserSettingsService : IUserSettingsService {
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		static string GetKey(string categoryName, string propertyName) {
			return categoryName + "/" + propertyName;
		}
		public bool TryGetPropertyValue(string categoryName, string propertyName, out object value) {
			lock(values)
				return values.TryGetValue(GetKey(categoryName, propertyName), out value);
		}
		public void SetPropertyValue(string categoryName, string propertyName, object value) {
			lock(values)
				values[GetKey(categoryName, propertyName)] = value;
		}
	}
}
