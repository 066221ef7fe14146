/*
 * Stand-in for the reporting engine's label: a control that shows its text.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.XtraReports.UI {
	[ToolboxItem(true)]
	public partial class XRLabel : XRFieldEmbeddableControl {
	}
}
