/*
 * Stand-in for the editors' drawing info of a button: the cache and appearance it is drawn with,
 * and its bounds.
 */
using System.Drawing;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Drawing {
	public partial class EditorButtonObjectInfoArgs {
		public EditorButtonObjectInfoArgs(GraphicsCache cache, EditorButton button, AppearanceObject appearance) : this(button) {
			Cache = cache;
			Appearance = appearance;
		}
		public GraphicsCache Cache { get; }
		public AppearanceObject Appearance { get; }
		public Rectangle Bounds { get; set; }
	}
}
