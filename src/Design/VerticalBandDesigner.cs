/*
 * Designer of the bands that print across the page: tells whether a control lies in such a band.
 */
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	public partial class VerticalBandDesigner : BandDesigner {
		public static bool IsParentVertical(XRControl control) {
			for(XRControl parent = control; parent != null; parent = parent.Parent)
				if(parent is VerticalBand)
					return true;
			return false;
		}
	}
}
