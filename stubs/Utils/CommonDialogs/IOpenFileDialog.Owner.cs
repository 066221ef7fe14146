/*
 * Stand-in for the UI-control suite's open-file dialog interface: the selected filter and a modal
 * run owned by a window.
 */
using System.Windows.Forms;

namespace DevExpress.Utils.CommonDialogs {
	public partial interface IOpenFileDialog {
		int FilterIndex { get; set; }
		Internal.DialogResult ShowDialog(IWin32Window owner);
	}
}
