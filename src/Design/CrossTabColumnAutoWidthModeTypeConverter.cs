/*
 * Converter of a cross-tab cell's column width mode in its smart tag.
 */
using System.ComponentModel;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	public class CrossTabColumnAutoWidthModeTypeConverter : EnumConverter {
		public CrossTabColumnAutoWidthModeTypeConverter() : base(typeof(AutoSizeMode)) {
		}
	}
}
