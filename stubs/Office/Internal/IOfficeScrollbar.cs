/*
 * Stand-in for the office editors' scroll bar contract: the scroll bar control behind it.
 */
using System.Windows.Forms;

namespace DevExpress.Office.Internal {
	public interface IOfficeScrollbar {
		ScrollBar ScrollBar { get; }
	}
}
