using System;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.UI;
using Xunit;

namespace Tests {
	public class DropTests {
		static void Send(Control view, string method, EventArgs e) {
			typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(view, new object[] { e });
			Application.DoEvents();
		}
		static void Drag(Control view, IDataObject data, Point screenPoint) {
			Send(view, "OnDragEnter", new DragEventArgs(data, 1, screenPoint.X, screenPoint.Y, DragDropEffects.Copy | DragDropEffects.Move, DragDropEffects.None));
			DragEventArgs over = new DragEventArgs(data, 1, screenPoint.X, screenPoint.Y, DragDropEffects.Copy | DragDropEffects.Move, DragDropEffects.None);
			Send(view, "OnDragOver", over);
			Send(view, "OnDragDrop", new DragEventArgs(data, 1, screenPoint.X, screenPoint.Y, DragDropEffects.Copy | DragDropEffects.Move, over.Effect));
		}

		[Fact]
		public void DroppingAToolboxItemCreatesTheControlAtTheDropPointInTheBand() {
			using(OpenDesigner designer = new OpenDesigner()) {
				Application.DoEvents();
				IBandViewInfoService service = designer.Panel.GetService<IBandViewInfoService>();
				IToolboxService toolbox = designer.Panel.GetService<IToolboxService>();
				Band detail = designer.Label.Band;
				RectangleF bandBounds = service.GetControlClientBounds(detail);
				Control view = service.View;
				IDataObject data = (IDataObject)toolbox.SerializeToolboxItem(new ToolboxItem(typeof(XRLabel)));
				Drag(view, data, view.PointToScreen(Point.Round(new PointF(bandBounds.X + 300, bandBounds.Y + 75))));
				XRLabel created = detail.Controls.OfType<XRLabel>().Single(x => x != designer.Label);
				Assert.Equal(new PointF(262.5f, 62.5f), created.BoundsF.Location);
				Assert.Same(created, designer.Panel.GetService<ISelectionService>().PrimarySelection);
			}
		}
		[Fact]
		public void DroppingTextCreatesALabelHoldingItAtTheDropPointInOneTransaction() {
			using(OpenDesigner designer = new OpenDesigner()) {
				Application.DoEvents();
				IBandViewInfoService service = designer.Panel.GetService<IBandViewInfoService>();
				Band detail = designer.Label.Band;
				RectangleF bandBounds = service.GetControlClientBounds(detail);
				Control view = service.View;
				int transactions = 0;
				designer.Host.TransactionClosed += (s, e) => transactions += e.TransactionCommitted ? 1 : 0;
				Drag(view, new DataObject(DataFormats.Text, "Hello"), view.PointToScreen(Point.Round(new PointF(bandBounds.X + 300, bandBounds.Y + 75))));
				XRLabel created = detail.Controls.OfType<XRLabel>().Single(x => x != designer.Label);
				Assert.Equal(new RectangleF(212.5f, 25, 200, 100), created.BoundsF);
				Assert.Equal("Hello", created.Text);
				Assert.Equal(1, transactions);
				Assert.Same(created, designer.Panel.GetService<ISelectionService>().PrimarySelection);
			}
		}
		[Fact]
		public void ClipboardTextBecomesALabelThatTakesTheTextWhenInitialized() {
			ClipboardHelper helper = new ClipboardHelper();
			XRControl control;
			Assert.True(helper.TryCreateControl(new DataObject(DataFormats.Text, "Hello"), out control));
			XRLabel label = Assert.IsType<XRLabel>(control);
			Assert.Equal(new SizeF(200, 100), label.SizeF);
			helper.Initialize(label);
			Assert.Equal("Hello", label.Text);
		}
	}
}
