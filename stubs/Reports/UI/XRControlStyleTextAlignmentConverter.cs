/*
 * Stand-in for the reporting engine's converter of a style's text alignment.
 */
using System.ComponentModel;

namespace DevExpress.XtraReports.UI {
	public abstract partial class XRControlStyleTextAlignmentConverter : XRControlStyleConverterBase {
		protected XRControlStyleTextAlignmentConverter() : base(new EnumConverter(typeof(DevExpress.XtraPrinting.TextAlignment))) {
		}
	}
}
