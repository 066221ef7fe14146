/*
 * Stand-in for the reporting engine's label: the options of editing its text in the preview.
 */
using System.ComponentModel;

namespace DevExpress.XtraReports.UI {
	public partial class XRLabel {
		readonly EditOptions editOptions = new EditOptions();
		public EditOptions EditOptions { get { return editOptions; } }
	}
}
