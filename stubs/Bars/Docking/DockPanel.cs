/*
 * Stand-in for the docking library's dock panel: a captioned panel that a dock manager holds and
 * docks on the manager's form at the side its docking style names.
 */
using System.Windows.Forms;

namespace DevExpress.XtraBars.Docking {
	public partial class DockPanel : Panel {
		public DockPanel() { }
		public DockPanel(DockManager dockManager, DockingStyle dock) {
			DockingStyle = dock;
			dockManager?.AddPanel(this);
		}
		public DockManager DockManager { get; internal set; }
		public DockingStyle DockingStyle {
			get { return dockingStyle; }
			set {
				dockingStyle = value;
				Dock = ToDockStyle(value);
			}
		}
		DockingStyle dockingStyle = DockingStyle.Float;
		static DockStyle ToDockStyle(DockingStyle style) {
			switch(style) {
				case DockingStyle.Top: return DockStyle.Top;
				case DockingStyle.Bottom: return DockStyle.Bottom;
				case DockingStyle.Left: return DockStyle.Left;
				case DockingStyle.Right: return DockStyle.Right;
				case DockingStyle.Fill: return DockStyle.Fill;
			}
			return DockStyle.None;
		}
	}
}
