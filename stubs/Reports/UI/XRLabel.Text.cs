/*
 * Stand-in for the reporting engine's label, its text part: several lines, paddings and a
 * summary. Its designer is the project's XRLabelDesigner.
 */
using System.ComponentModel;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI {
	[Designer("DevExpress.XtraReports.Design.XRLabelDesigner, Designer")]
	public partial class XRLabel {
		public bool Multiline { get; set; }
		public PaddingInfo Padding { get; set; }
	}
}
