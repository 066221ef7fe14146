using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.Design.View;
using DevExpress.XtraReports.UI;
using Xunit;

namespace Tests {
	public class SurfaceTests {
		static void Send(Control view, string method, EventArgs e) {
			typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(view, new object[] { e });
			Application.DoEvents();
		}
		static IBandViewInfoService ViewService(OpenDesigner designer) {
			Application.DoEvents();
			return designer.Panel.GetService<IBandViewInfoService>();
		}
		static PointF ClientPointIn(IBandViewInfoService service, XRControl control, float dx, float dy) {
			RectangleF bounds = service.GetControlClientBounds(control);
			return new PointF(bounds.X + dx, bounds.Y + dy);
		}
		static void Drag(Control view, IDataObject data, Point screenPoint) {
			Send(view, "OnDragEnter", new DragEventArgs(data, 1, screenPoint.X, screenPoint.Y, DragDropEffects.Copy | DragDropEffects.Move, DragDropEffects.None));
			DragEventArgs over = new DragEventArgs(data, 1, screenPoint.X, screenPoint.Y, DragDropEffects.Copy | DragDropEffects.Move, DragDropEffects.None);
			Send(view, "OnDragOver", over);
			Send(view, "OnDragDrop", new DragEventArgs(data, 1, screenPoint.X, screenPoint.Y, DragDropEffects.Copy | DragDropEffects.Move, over.Effect));
		}

		[Fact]
		public void DraggingASelectedControlMovesItToTheSnappedDropPointInOneTransaction() {
			using(OpenDesigner designer = new OpenDesigner()) {
				IBandViewInfoService service = ViewService(designer);
				Control view = service.View;
				List<string> transactions = new List<string>();
				designer.Host.TransactionOpened += (s, e) => transactions.Add(designer.Host.TransactionDescription);
				Point start = Point.Round(ClientPointIn(service, designer.Label, 10, 10));
				Send(view, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, start.X, start.Y, 0));
				Assert.Same(designer.Label, designer.Panel.GetService<ISelectionService>().PrimarySelection);
				DragDataObject data = ((FramePanel)view).CreateDragDataObject(designer.Label, view.PointToScreen(start));
				Drag(view, new DataObject(data), view.PointToScreen(new Point(start.X + 100, start.Y + 50)));
				Assert.Equal(new RectangleF(100, 50, 100, 25), designer.Label.BoundsF);
				Assert.Equal(new[] { "Move label" }, transactions);
			}
		}
	}
}
