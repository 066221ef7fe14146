/*
 * Stand-in for the docking library's dock panel: a captioned panel that a dock manager holds and
 * docks on the manager's form at the side its docking style names, with its text in a caption bar
 * above its content. Its dock manager lays it out again when its side, size or visibility changes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Docking {
	public partial class DockPanel : Panel {
		const int CaptionHeight = 20;
		public DockPanel() {
			Padding = new Padding(0, CaptionHeight, 0, 0);
			Size = new Size(250, 200);
		}
		public DockPanel(DockManager dockManager, DockingStyle dock) : this() {
			DockingStyle = dock;
			dockManager?.AddPanel(this);
		}
		public DockManager DockManager { get; internal set; }
		public DockingStyle DockingStyle {
			get { return dockingStyle; }
			set {
				dockingStyle = value;
				Dock = ToDockStyle(value);
				if(DockManager != null)
					DockManager.PlacePanel(this);
			}
		}
		DockingStyle dockingStyle = DockingStyle.Float;
		internal bool Shown { get; private set; } = true;
		protected override void SetVisibleCore(bool value) {
			base.SetVisibleCore(value);
			Shown = value;
			if(DockManager != null)
				DockManager.UpdateStrip(Parent);
		}
		protected override void OnSizeChanged(EventArgs e) {
			base.OnSizeChanged(e);
			DockManager?.ResizeStrip(this);
		}
		protected override void OnTextChanged(EventArgs e) {
			base.OnTextChanged(e);
			Invalidate();
		}
		protected override void OnPaint(PaintEventArgs e) {
			base.OnPaint(e);
			Rectangle caption = new Rectangle(0, 0, Width, CaptionHeight);
			e.Graphics.FillRectangle(SystemBrushes.ActiveCaption, caption);
			TextRenderer.DrawText(e.Graphics, Text, Font, caption, SystemColors.ActiveCaptionText, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
		}
		internal static DockStyle ToDockStyle(DockingStyle style) {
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
