/*
 * Stand-in for the UI utilities' menu item: a caption, appearance, enabled and visible states and
 * a click event.
 */
using System;
using DevExpress.Utils;

namespace DevExpress.Utils.Menu {
	public partial class DXMenuItem {
		readonly AppearanceObject appearance = new AppearanceObject();
		public DXMenuItem() {
		}
		public DXMenuItem(string caption) {
			Caption = caption;
		}
		public DXMenuItem(string caption, EventHandler click) : this(caption) {
			if(click != null)
				Click += click;
		}
		public string Caption { get; set; } = string.Empty;
		public AppearanceObject Appearance { get { return appearance; } }
		public bool Enabled { get; set; } = true;
		public bool Visible { get; set; } = true;
		public event EventHandler Click;
		public void GenerateClickEvent() {
			Click?.Invoke(this, EventArgs.Empty);
		}
	}
}
