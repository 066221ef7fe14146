/*
 * Stand-in for the reporting engine's converter of a style's colors.
 */
using System.ComponentModel;

namespace DevExpress.XtraReports.UI {
	public abstract partial class XRControlStyleColorConverter : XRControlStyleConverterBase {
		protected XRControlStyleColorConverter() : base(new System.Drawing.ColorConverter()) {
		}
	}
}
