/*
 * Converts a scrollbar's position into an offset that also works for right-to-left layouts.
 */
using DevExpress.Skins;
using DevExpress.Utils.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Internal;
using DevExpress.Utils;

namespace DevExpress.XtraReports.Design.VerticalBandScrolling {
	static class FluentScrollbarExtensions {
		public static int GetValue(this FluentScrollbar scroll, bool rightToLeft) {
			int result;
			if(scroll.Maximum >= scroll.LargeChange) {
				if(!rightToLeft) {
					result = scroll.Value;
				} else {
					// Negative distance from the far end: Maximum 100, LargeChange 20, Value 30
					// gives -51.
					result = -(scroll.Maximum - (scroll.LargeChange - 1) - scroll.Value);
				}
			} else {
				result = 0;
			}
			return result;
		}
	}
}
