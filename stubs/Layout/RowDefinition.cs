/*
 * Stand-in for the layout library's row of a table group: its height, in pixels or percent.
 */
using System.Windows.Forms;

namespace DevExpress.XtraLayout {
	public partial class RowDefinition {
		public SizeType SizeType { get; set; }
		public double Height { get; set; }
	}
}
