using System;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors.Internal;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.UI;
using Xunit;
using static Tests.DesignerInput;

namespace Tests {
	public class DragAndScrollTests {
		// Holds a modifier key down in Mono's X11 keyboard state, which Control.ModifierKeys reads.
		static void SetKeyDown(Keys key, bool down) {
			Type driverType = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUIX11");
			object keyboard = driverType.GetField("Keyboard", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).GetValue(null);
			byte[] state = (byte[])keyboard.GetType().GetField("key_state_table", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(keyboard);
			state[(int)key] = (byte)(down ? 0x80 : 0);
		}
		[Fact]
		public void PressingALabelWithCtrlHeldAndDraggingItCopiesItToTheDropPoint() {
			using(OpenDesigner designer = new OpenDesigner()) {
				IBandViewInfoService service = ViewService(designer);
				FramePanel view = (FramePanel)service.View;
				RectangleF bounds = service.GetControlClientBounds(designer.Label);
				Point start = Point.Round(new PointF(bounds.X + 10, bounds.Y + 10));
				Mouse(view, "OnMouseDown", MouseButtons.Left, start);
				Mouse(view, "OnMouseUp", MouseButtons.Left, start);
				SetKeyDown(Keys.ControlKey, true);
				try {
					Mouse(view, "OnMouseDown", MouseButtons.Left, start);
					Drag(view, new DataObject(view.CreateDragDataObject(designer.Label, view.PointToScreen(start))), view.PointToScreen(new Point(start.X + 100, start.Y)));
				} finally {
					SetKeyDown(Keys.ControlKey, false);
				}
				Assert.Equal(new RectangleF(0, 0, 100, 25), designer.Label.BoundsF);
				XRLabel copy = designer.Label.Band.Controls.OfType<XRLabel>().Single(label => label != designer.Label);
				Assert.Equal(new RectangleF(100, 0, 100, 25), copy.BoundsF);
			}
		}
	}
}
