/*
 * Builds the pivot grid print options from the base items, then removes the use-print-appearance
 * option, which must follow the base call that creates it.
 */
using System.Collections.Generic;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraPivotGrid.Frames;
namespace DevExpress.XtraReports.Design.Frames {
	public class XRPivotGridPrinting : PivotGridPrinting {
		protected override void CreateOptionItems() {
			base.CreateOptionItems();
			OptionItems.Remove("OptionsPrint.UsePrintAppearance");
		}
	}
}
