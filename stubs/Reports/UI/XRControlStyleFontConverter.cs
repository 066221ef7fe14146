/*
 * Stand-in for the reporting engine's converter of a style's font.
 */
using System.ComponentModel;

namespace DevExpress.XtraReports.UI {
	public abstract partial class XRControlStyleFontConverter : XRControlStyleConverterBase {
		protected XRControlStyleFontConverter() : base(new System.Drawing.FontConverter()) {
		}
	}
}
