/*
 * Stand-in for the layout library's column of a table group: its width, in pixels or percent.
 */
using System.Windows.Forms;

namespace DevExpress.XtraLayout {
	public partial class ColumnDefinition {
		public SizeType SizeType { get; set; }
		public double Width { get; set; }
	}
}
