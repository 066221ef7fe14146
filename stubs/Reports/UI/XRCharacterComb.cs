/*
 * Stand-in for the reporting engine's character comb: a label drawn one character a cell, with
 * the cells' size, automatic sizing and spacing. Its designer is the project's XRCharacterCombDesigner.
 */
using DevExpress.XtraPrinting;

using System.ComponentModel;

namespace DevExpress.XtraReports.UI {
	[Designer("DevExpress.XtraReports.Design.XRCharacterCombDesigner, Designer")]
	public partial class XRCharacterComb : XRLabel {
		public float CellWidth { get; set; } = 25;
		public float CellHeight { get; set; } = 25;
		public SizeMode CellSizeMode { get; set; }
		public float CellHorizontalSpacing { get; set; }
		public float CellVerticalSpacing { get; set; }
	}
}
