/*
 * Uses the primary selection, when it is a band, as a sub-band's parent.
 */
using DevExpress.XtraReports.UI;
namespace DevExpress.XtraReports.Design {
	public class SubBandDesigner : BandDesigner {
		protected override XRControl FindParent() {
			return selectionService.PrimarySelection as Band;
		}
	}
}
