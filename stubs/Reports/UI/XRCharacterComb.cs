/*
 * Stand-in for the reporting engine's character comb control, a label drawn in cells.
 */
namespace DevExpress.XtraReports.UI {
	public partial class XRCharacterComb : XRLabel {
	}
}
