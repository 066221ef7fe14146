/*
 * Stand-in for the editors' layout of a multi-line text editor: its client and text rectangles,
 * its border painter, and the height its text needs at a width.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;

namespace DevExpress.XtraEditors.ViewInfo {
	public partial class MemoEditViewInfo : IHeightAdaptable {
		readonly MemoEdit owner;
		readonly ObjectPainter borderPainter;
		public MemoEditViewInfo(MemoEdit owner) {
			this.owner = owner;
			borderPainter = new MemoBorderPainter(owner);
		}
		public Rectangle ClientRect { get { return owner.ClientRectangle; } }
		public Rectangle MaskBoxRect { get { return owner.TextBox.ClientRectangle; } }
		public ObjectPainter BorderPainter { get { return borderPainter; } }
		int IHeightAdaptable.CalcHeight(GraphicsCache cache, int width) {
			string text = owner.TextBox.Text.Length == 0 ? " " : owner.TextBox.Text;
			return (int)System.Math.Ceiling(cache.CalcTextSize(text, owner.TextBox.Font, StringFormat.GenericTypographic, System.Math.Max(1, width)).Height);
		}
		class MemoBorderPainter : ObjectPainter {
			readonly MemoEdit owner;
			public MemoBorderPainter(MemoEdit owner) {
				this.owner = owner;
			}
			public override Rectangle CalcBoundsByClientRectangle(ObjectInfoArgs e) {
				Size border = owner.Size - owner.TextBox.ClientSize;
				return new Rectangle(e.Bounds.X, e.Bounds.Y, e.Bounds.Width + border.Width, e.Bounds.Height + border.Height);
			}
		}
	}
}
