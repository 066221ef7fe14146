/*
 * Stand-in for the reporting engine's container of a Windows Forms control: the control it holds.
 */
using System.Windows.Forms;

namespace DevExpress.XtraReports.UI {
	public partial class WinControlContainer {
		public Control WinControl { get; set; }
	}
}
