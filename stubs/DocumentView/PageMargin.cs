/*
 * Stand-in for the document view's text of a page length: a length in hundredths of an inch
 * (at the given dpi) written in inches, or in millimeters when metric.
 */
using System.Globalization;

namespace DevExpress.DocumentView {
	public static partial class PageMargin {
		public static string GetMarginSideDesc(float value, bool isMetric, float dpi) {
			float inches = value / dpi;
			if(isMetric)
				return (inches * 25.4f).ToString("0.#", CultureInfo.CurrentCulture) + " mm";
			return inches.ToString("0.##", CultureInfo.CurrentCulture) + "\"";
		}
	}
}
