/*
 * Stand-in for the editors' split container: a split container with a fixed-panel choice and a
 * panel that may collapse.
 */
using System.Windows.Forms;

namespace DevExpress.XtraEditors {
	public partial class SplitContainerControl : SplitContainer {
		public new SplitFixedPanel FixedPanel {
			get { return (SplitFixedPanel)(int)base.FixedPanel; }
			set { base.FixedPanel = (FixedPanel)(int)value; }
		}
		public SplitCollapsePanel CollapsePanel { get; set; }
	}
}
