/*
 * Stand-in for the reporting engine's check box: a control showing a text beside a check mark.
 */
namespace DevExpress.XtraReports.UI {
	[System.ComponentModel.ToolboxItem(true)]
	public partial class XRCheckBox : XRControl {
		public bool Checked { get; set; }
	}
}
