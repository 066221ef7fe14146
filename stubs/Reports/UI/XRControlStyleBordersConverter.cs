/*
 * Stand-in for the reporting engine's converter of a style's border sides.
 */
using System.ComponentModel;

namespace DevExpress.XtraReports.UI {
	public abstract partial class XRControlStyleBordersConverter : XRControlStyleConverterBase {
		protected XRControlStyleBordersConverter() : base(new EnumConverter(typeof(DevExpress.XtraPrinting.BorderSide))) {
		}
	}
}
