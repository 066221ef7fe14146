/*
 * Stand-in for the layout library's base of layout items: name, text, place and size, padding and
 * spacing, and the table cell it takes in a table group.
 */
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout {
	public abstract partial class BaseLayoutItem : Component, ISupportInitialize {
		public string Name { get; set; }
		public string Text { get; set; }
		public bool TextVisible { get; set; } = true;
		public Size TextSize { get; set; }
		public Point Location { get; set; }
		public Size Size { get; set; }
		public Padding Padding { get; set; }
		public Padding Spacing { get; set; }
		public LayoutControlItem.TableLayoutItemOptions OptionsTableLayoutItem { get; } = new LayoutControlItem.TableLayoutItemOptions();
		internal Rectangle Bounds { get; set; }
		internal abstract void Arrange(Rectangle bounds);
		internal virtual void Paint(System.Drawing.Graphics graphics) {
		}
		void ISupportInitialize.BeginInit() {
		}
		void ISupportInitialize.EndInit() {
		}
	}
}
