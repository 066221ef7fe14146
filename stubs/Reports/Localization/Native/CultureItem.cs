/*
 * Stand-in for the reporting engine's culture entry of a language list: the culture's name and
 * display name, for every culture the system knows.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace DevExpress.XtraReports.Localization.Native {
	public partial class CultureItem {
		public CultureItem(CultureInfo culture) {
			Name = culture.Name;
			DisplayName = culture.DisplayName;
		}
		public string Name { get; private set; }
		public string DisplayName { get; private set; }
		public static IList<CultureItem> AllCultures {
			get { return CultureInfo.GetCultures(CultureTypes.AllCultures).Select(culture => new CultureItem(culture)).ToList(); }
		}
	}
}
