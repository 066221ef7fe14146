/*
 * Stand-in for the UI-control suite's auto-hiding scroll bar: a Windows Forms horizontal scroll bar
 * with the suite's look and feel and the request for its top-level window.
 */
using System;
using System.Windows.Forms;
using DevExpress.LookAndFeel;

namespace DevExpress.XtraEditors.Internal {
	public abstract partial class FluentScrollbar : HScrollBar, IScrollBar {
		public UserLookAndFeel LookAndFeel { get; set; }
		public event Func<IWin32Window> TopLevelDemand;
		public bool IsActive { get; private set; }
		public IWin32Window GetTopLevel() {
			return TopLevelDemand != null ? TopLevelDemand() : null;
		}
		public void Deactivate() {
			IsActive = false;
			Invalidate();
		}
		public void OnMouseMove() {
			IsActive = Visible;
			Invalidate();
		}
	}
}
