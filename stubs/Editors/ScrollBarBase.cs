/*
 * Stand-in for the editors' scroll bar: a Windows Forms scroll bar with a look and feel and a
 * mode; the touch mode makes it half as thick.
 */
using System.Windows.Forms;
using DevExpress.LookAndFeel;

namespace DevExpress.XtraEditors {
	public abstract partial class ScrollBarBase : VScrollBar {
		public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel(null);
		public ScrollUIMode UIMode { get; private set; }
		public static void ApplyUIMode(ScrollBarBase scrollBar, ScrollUIMode mode) {
			scrollBar.UIMode = mode;
			if(mode == ScrollUIMode.Touch)
				scrollBar.Width = SystemInformation.VerticalScrollBarWidth / 2;
		}
	}
}
