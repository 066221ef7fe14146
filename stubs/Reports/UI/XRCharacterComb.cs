/*
 * Stand-in for the reporting engine's character comb control: a label that prints each character
 * in its own cell. Its designer is the project's XRCharacterCombDesigner.
 */
using System.ComponentModel;

namespace DevExpress.XtraReports.UI {
	[Designer("DevExpress.XtraReports.Design.XRCharacterCombDesigner, Designer")]
	public partial class XRCharacterComb : XRLabel {
	}
}
