/*
 * Stand-in for the reporting engine's collection of a report's translations.
 */
using System.Collections.Generic;

namespace DevExpress.XtraReports.Localization {
	public partial class LocalizationItemCollection : List<LocalizationItem> {
		internal LocalizationItem Find(object component, string culture) {
			return Find(item => item.Component == component && item.Culture == culture);
		}
	}
}
