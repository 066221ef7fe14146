/*
 * Gives the pivot grid print appearances page its own description text.
 */
using DevExpress.XtraPivotGrid.Design;
using System.Windows.Forms;
namespace DevExpress.XtraReports.Design.Frames {
	public class PivotGridPrintAppearancesDesigner : PrintAppearancesDesigner {
		protected override string DescriptionText { get { return DesignSR.PivotGridFrame_Appearances_DescriptionText; } }
	}
}
