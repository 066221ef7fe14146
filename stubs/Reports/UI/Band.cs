/*
 * Stand-in for the reporting engine's bands: a band is a control of the report's full width whose
 * height the designer shows, and whose kind tells what it prints.
 */
using System.ComponentModel;

namespace DevExpress.XtraReports.UI {
	public abstract partial class Band : XRControl {
		protected Band() {
			HeightF = 100;
		}
		[Browsable(false)]
		public abstract BandKind BandKind { get; }
	}
}
