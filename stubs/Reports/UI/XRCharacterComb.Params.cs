/*
 * Stand-in for the reporting engine's character comb control.
 */
namespace DevExpress.XtraReports.UI {
	public partial class XRCharacterComb {
	}
}
