/*
 * Stand-in for the reporting engine's culture helpers: the list separator of a culture.
 */
using System.Globalization;

namespace DevExpress.XtraReports.Native {
	public static partial class CultureInfoExtensions {
		public static char GetListSeparator(this CultureInfo culture) {
			string separator = culture.TextInfo.ListSeparator;
			return string.IsNullOrEmpty(separator) ? ',' : separator[0];
		}
	}
}
