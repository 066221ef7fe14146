/*
 * Stand-in for the office editors' scroll bar over a Windows Forms scroll bar control.
 */
using System.Windows.Forms;

namespace DevExpress.Office.Internal {
	public partial class WinFormsOfficeScrollbar : IOfficeScrollbar {
		public WinFormsOfficeScrollbar(ScrollBar scrollBar) {
			ScrollBar = scrollBar;
		}
		public ScrollBar ScrollBar { get; private set; }
	}
}
