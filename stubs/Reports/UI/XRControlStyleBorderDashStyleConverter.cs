/*
 * Stand-in for the reporting engine's converter of a style's border line style.
 */
using System.ComponentModel;

namespace DevExpress.XtraReports.UI {
	public abstract partial class XRControlStyleBorderDashStyleConverter : XRControlStyleConverterBase {
		protected XRControlStyleBorderDashStyleConverter() : base(new EnumConverter(typeof(DevExpress.XtraPrinting.BorderDashStyle))) {
		}
	}
}
