/*
 * Stand-in for the reporting engine's converter of a style's border width.
 */
using System.ComponentModel;

namespace DevExpress.XtraReports.UI {
	public abstract partial class XRControlStyleBorderWidthConverter : XRControlStyleConverterBase {
		protected XRControlStyleBorderWidthConverter() : base(new SingleConverter()) {
		}
	}
}
