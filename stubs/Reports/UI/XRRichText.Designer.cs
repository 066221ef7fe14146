/*
 * Stand-in for the reporting engine's rich text control: designed by the project's rich text
 * designer.
 */
using System.ComponentModel;
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.UI {
	[Designer("DevExpress.XtraReports.Design.XRRichTextDesigner, Designer", typeof(IDesigner))]
	public partial class XRRichText {
	}
}
