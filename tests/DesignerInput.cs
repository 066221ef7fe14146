/*
 * What the tests send to the designer as a user would: mouse and drag messages to the design view,
 * commands through the menu command service, answers to the dialogs it shows; and reading back
 * what the view painted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.UI;

namespace Tests {
	static class DesignerInput {
		/// <summary>
		/// Searches from the view's own type up through its base types, matching the exact
		/// EventArgs type. DeclaredOnly makes each level check only its own methods, so the most
		/// derived override is found first. DoEvents then handles any messages the handler posted.
		/// </summary>
		internal static void Send(Control view, string method, EventArgs e) {
			Type type = view.GetType();
			MethodInfo info = null;
			for(; info == null && type != null; type = type.BaseType)
				info = type.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly, null, new[] { e.GetType() }, null);
			info.Invoke(view, new object[] { e });
			Application.DoEvents();
		}
		internal static void Mouse(Control view, string method, MouseButtons button, PointF clientPoint) {
			// MouseEventArgs takes whole pixels, so coordinates are rounded: 14.6 becomes 15.
			Send(view, method, new MouseEventArgs(button, 1, (int)Math.Round(clientPoint.X), (int)Math.Round(clientPoint.Y), 0));
		}
		internal static void MouseDrag(Control view, PointF from, PointF to) {
			// A move with no button comes first so the view has hover state before the press; when
			// from equals to, the sequence is a click.
			Mouse(view, "OnMouseMove", MouseButtons.None, from);
			Mouse(view, "OnMouseDown", MouseButtons.Left, from);
			Mouse(view, "OnMouseMove", MouseButtons.Left, to);
			Mouse(view, "OnMouseUp", MouseButtons.Left, to);
		}
		internal static void Drag(Control view, IDataObject data, Point screenPoint) {
			Send(view, "OnDragEnter", new DragEventArgs(data, 1, screenPoint.X, screenPoint.Y, DragDropEffects.Copy | DragDropEffects.Move, DragDropEffects.None));
			DragEventArgs over = new DragEventArgs(data, 1, screenPoint.X, screenPoint.Y, DragDropEffects.Copy | DragDropEffects.Move, DragDropEffects.None);
			Send(view, "OnDragOver", over);
			// The drop passes the Effect that OnDragOver set, as a real drop would after the last
			// drag-over.
			Send(view, "OnDragDrop", new DragEventArgs(data, 1, screenPoint.X, screenPoint.Y, DragDropEffects.Copy | DragDropEffects.Move, over.Effect));
		}
		// A key or mouse press as the application's message filters see it before it is dispatched.
		internal static void Filter(Control target, int msg, Keys key) {
			// The key code goes in wParam, where key messages carry it.
			Message message = Message.Create(target.Handle, msg, (IntPtr)key, IntPtr.Zero);
			Application.FilterMessage(ref message);
		}
		internal static SmartTagSelectionItem SmartTagItem(Control view) {
			// Reads the view's private selection items and requires exactly one smart-tag item
			// among them.
			return ((SelectionItemBase[])typeof(FramePanel).GetField("selectionItems", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(view)).OfType<SmartTagSelectionItem>().Single();
		}
		internal static IBandViewInfoService ViewService(OpenDesigner designer) {
			((Form)designer.Tool.DesignForm).Size = new Size(1600, 1000);
			Application.DoEvents();
			IBandViewInfoService service = designer.Panel.GetService<IBandViewInfoService>();
			service.InvalidateViewInfo();
			return service;
		}
		internal static void Add(OpenDesigner designer, XRControl parent, XRControl control) {
			// Bands go into reports, rows into tables, cells into rows, and anything else into
			// Controls; a child of the wrong kind fails its cast.
			if(parent is XtraReportBase)
				((XtraReportBase)parent).Bands.Add((Band)control);
			else if(parent is XRTable)
				((XRTable)parent).Rows.Add((XRTableRow)control);
			else if(parent is XRTableRow)
				((XRTableRow)parent).Cells.Add((XRTableCell)control);
			else
				parent.Controls.Add(control);
			// Sited under its Name so that tests and undo can find it in the container by that
			// name.
			designer.Host.Container.Add(control, control.Name);
		}
		internal static Bitmap Paint(Control view) {
			Bitmap bitmap = new Bitmap(view.Width, view.Height);
			view.DrawToBitmap(bitmap, new Rectangle(0, 0, view.Width, view.Height));
			return bitmap;
		}
		internal static List<Color> Pixels(Control view, RectangleF area) {
			using(Bitmap bitmap = Paint(view)) {
				Rectangle bounds = Rectangle.Round(area);
				// Leaves out a 2-pixel margin on every side to skip borders, going column by
				// column: a 10×10 area gives 6×6 = 36 colors.
				return Enumerable.Range(bounds.Left + 2, bounds.Width - 4).SelectMany(x => Enumerable.Range(bounds.Top + 2, bounds.Height - 4).Select(y => bitmap.GetPixel(x, y))).ToList();
			}
		}
		internal static int DarkPixels(Bitmap bitmap, RectangleF area) {
			int count = 0;
			// Clipped to the bitmap so GetPixel stays in range; an area fully outside it counts 0.
			Rectangle rect = Rectangle.Intersect(Rectangle.Round(area), new Rectangle(Point.Empty, bitmap.Size));
			for(int x = rect.Left; x < rect.Right; x++)
				for(int y = rect.Top; y < rect.Bottom; y++)
					if(bitmap.GetPixel(x, y).GetBrightness() < 0.4f)
						count++;
			return count;
		}
		internal static bool Invoke(OpenDesigner designer, CommandID id, params object[] args) {
			return ((IMenuCommandServiceEx)designer.Panel.GetService<IMenuCommandService>()).GlobalInvoke(id, args);
		}
		// Works on the first modal dialog that matches once it shows; the work closes it.
		internal static void AnswerDialog(Func<Form, bool> match, Action<Form> work) {
			// Polls every 50 ms on the UI thread, which keeps running inside a modal dialog's
			// message loop.
			Timer timer = new Timer() { Interval = 50 };
			timer.Tick += (sender, e) => {
				Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && match(f));
				if(form == null)
					return;
				// Disposed before the work runs, so a dialog that stays open while the work runs
				// is not handled a second time.
				timer.Dispose();
				work(form);
			};
			timer.Start();
		}
		// Holds a modifier key down in Mono's X11 keyboard state, which Control.ModifierKeys reads.
		internal static void SetKeyDown(Keys key, bool down) {
			Type driverType = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUIX11");
			object keyboard = driverType.GetField("Keyboard", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).GetValue(null);
			byte[] state = (byte[])keyboard.GetType().GetField("key_state_table", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(keyboard);
			// The high bit 0x80 marks a key as pressed in the table, which is indexed by key code.
			state[(int)key] = (byte)(down ? 0x80 : 0);
		}
		internal static T Find<T>(Form form, string name) where T : Control {
			return (T)form.Controls.Find(name, true).Single();
		}
		internal static void Click(Form form, string button) {
			Find<Button>(form, button).PerformClick();
		}
		internal static MenuCommand FindCommand(OpenDesigner designer, CommandID id) {
			return designer.Panel.GetService<IMenuCommandService>().FindCommand(id);
		}
		internal static void Select(OpenDesigner designer, params object[] components) {
			designer.Panel.GetService<ISelectionService>().SetSelectedComponents(components, SelectionTypes.Replace);
		}
		internal static Point ScreenPointIn(IBandViewInfoService service, XRControl control, float dx, float dy) {
			RectangleF bounds = service.GetControlClientBounds(control);
			// Screen coordinates, as Drag needs for its DragEventArgs.
			return Point.Round(service.ClientToScreen(new PointF(bounds.X + dx, bounds.Y + dy)));
		}
	}
}
