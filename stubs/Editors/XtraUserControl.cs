/*
 * Stand-in for the UI suite's user control: a user control with a look and feel.
 */
using System.Windows.Forms;
using DevExpress.LookAndFeel;

namespace DevExpress.XtraEditors {
	public partial class XtraUserControl : UserControl, ISupportLookAndFeel {
		readonly UserLookAndFeel lookAndFeel;
		public XtraUserControl() {
			lookAndFeel = new UserLookAndFeel(this);
		}
		public UserLookAndFeel LookAndFeel { get { return lookAndFeel; } }
		bool ISupportLookAndFeel.IgnoreChildren { get { return false; } }
	}
}
