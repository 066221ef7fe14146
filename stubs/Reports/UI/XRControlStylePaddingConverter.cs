/*
 * Stand-in for the reporting engine's converter of a style's paddings.
 */
using System.ComponentModel;

namespace DevExpress.XtraReports.UI {
	public abstract partial class XRControlStylePaddingConverter : XRControlStyleConverterBase {
		protected XRControlStylePaddingConverter() : base(TypeDescriptor.GetConverter(typeof(DevExpress.XtraPrinting.PaddingInfo))) {
		}
	}
}
