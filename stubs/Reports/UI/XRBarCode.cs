/*
 * Stand-in for the reporting engine's bar code control: its symbology, whether the module width
 * follows the control's width, and whether the text shows under the bars.
 */
using DevExpress.XtraPrinting.BarCode.Native;
using DevExpress.XtraPrinting.BarCode;

namespace DevExpress.XtraReports.UI {
	[System.ComponentModel.ToolboxItem(true)]
	public partial class XRBarCode : XRControl {
		public bool AutoModule { get; set; }
		public bool ShowText { get; set; } = true;
		public BarCodeGeneratorBase Symbology { get; set; } = BarCodeGeneratorFactory.Create(BarCodeSymbology.Code128);
	}
}
