/*
 * Stand-in for the grid library's grid view.
 */
using System.ComponentModel;

namespace DevExpress.XtraGrid.Views.Grid {
	public partial class GridView : Component {
	}
}
