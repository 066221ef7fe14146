/*
 * Checks how the designer creates objects from drops and clicks: a toolbox item dropped or placed
 * by a click, a drop on a second band, a component that is no control, and dropped text. It also
 * tests ClipboardHelper, which turns clipboard or drag data into a control. The designer tests
 * call Application.DoEvents after opening so queued window messages are handled before band bounds
 * are read. Drop points are band client bounds plus an offset, turned into screen points. The
 * ClipboardHelper tests need no designer: TryCreateControl picks and sizes a control from the
 * data, and Initialize fills it from that data.
 */
using System;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using Xunit;
using static Tests.DesignerInput;

namespace Tests {
	public class DropTests {

		[Fact]
		public void AToolboxItemPickedInTheToolboxIsCreatedWhereItIsDroppedOrWhereTheBandIsClickedNext() {
			using(OpenDesigner designer = new OpenDesigner()) {
				Application.DoEvents();
				IBandViewInfoService service = designer.Panel.GetService<IBandViewInfoService>();
				IToolboxService toolbox = designer.Panel.GetService<IToolboxService>();
				Band detail = designer.Label.Band;
				RectangleF bandBounds = service.GetControlClientBounds(detail);
				Control view = service.View;
				ListBox list = designer.Tool.DesignForm.DesignDockManager.GetDesignDockPanels().OfType<ToolBoxDockPanel>().Single().Controls.OfType<ListBox>().Single();
				Point item = list.GetItemRectangle(list.FindStringExact("XRLabel")).Location;
				// A press and release on the XRLabel entry make it the toolbox's selected item,
				// which is then serialized as the drag data.
				Mouse(list, "OnMouseDown", MouseButtons.Left, new Point(item.X + 5, item.Y + 5));
				Mouse(list, "OnMouseUp", MouseButtons.Left, new Point(item.X + 5, item.Y + 5));
				IDataObject data = (IDataObject)toolbox.SerializeToolboxItem(toolbox.GetSelectedToolboxItem());
				Drag(view, data, view.PointToScreen(Point.Round(new PointF(bandBounds.X + 300, bandBounds.Y + 75))));
				XRLabel created = detail.Controls.OfType<XRLabel>().Single(x => x != designer.Label);
				Assert.Equal(new PointF(262.5f, 62.5f), created.BoundsF.Location);
				Assert.Same(created, designer.Panel.GetService<ISelectionService>().PrimarySelection);
				// The tool stays picked after the drop. A click on empty band space creates a
				// second label there, after which the toolbox selection and the list's selected
				// index are both cleared.
				Mouse(view, "OnMouseDown", MouseButtons.Left, new PointF(bandBounds.X + 550, bandBounds.Y + 75));
				Mouse(view, "OnMouseUp", MouseButtons.Left, new PointF(bandBounds.X + 550, bandBounds.Y + 75));
				XRLabel clicked = detail.Controls.OfType<XRLabel>().Single(x => x != designer.Label && x != created);
				Assert.Equal(new PointF(525, 62.5f), clicked.BoundsF.Location);
				Assert.Null(toolbox.GetSelectedToolboxItem());
				Assert.Equal(-1, list.SelectedIndex);
			}
		}
		[Fact]
		public void AToolboxItemDroppedOnAnotherBandIsCreatedInThatBand() {
			using(OpenDesigner designer = new OpenDesigner()) {
				PageHeaderBand header = new PageHeaderBand() { Name = "header", HeightF = 50 };
				designer.Report.Bands.Add(header);
				// Adding the band to the container as well as to Bands sites it, so the view lays
				// it out as a designable band.
				designer.Host.Container.Add(header);
				Application.DoEvents();
				IBandViewInfoService service = designer.Panel.GetService<IBandViewInfoService>();
				IToolboxService toolbox = designer.Panel.GetService<IToolboxService>();
				RectangleF bandBounds = service.GetControlClientBounds(header);
				Control view = service.View;
				Drag(view, (IDataObject)toolbox.SerializeToolboxItem(new ToolboxItem(typeof(XRLabel))), view.PointToScreen(Point.Round(new PointF(bandBounds.X + 100, bandBounds.Y + 24))));
				// The drop point is inside the header, so the new label belongs to the header, and
				// the detail band still holds only its original label.
				XRLabel created = Assert.IsType<XRLabel>(Assert.Single(header.Controls.OfType<XRControl>()));
				Assert.Single(designer.Label.Band.Controls.OfType<XRControl>());
				Assert.Equal(new PointF(50, 12.5f), created.BoundsF.Location);
			}
		}
		[Fact]
		public void AToolboxComponentThatIsNoControlIsAddedToTheReportAndSelected() {
			using(OpenDesigner designer = new OpenDesigner()) {
				Application.DoEvents();
				IBandViewInfoService service = designer.Panel.GetService<IBandViewInfoService>();
				IToolboxService toolbox = designer.Panel.GetService<IToolboxService>();
				RectangleF bandBounds = service.GetControlClientBounds(designer.Label.Band);
				Control view = service.View;
				// BindingSource is not an XRControl, so it goes into the container's components,
				// not into a band, and is still selected.
				Drag(view, (IDataObject)toolbox.SerializeToolboxItem(new ToolboxItem(typeof(BindingSource))), view.PointToScreen(Point.Round(new PointF(bandBounds.X + 300, bandBounds.Y + 75))));
				BindingSource created = Assert.Single(designer.Host.Container.Components.OfType<BindingSource>());
				Assert.Same(created, designer.Panel.GetService<ISelectionService>().PrimarySelection);
				Assert.Single(designer.Label.Band.Controls.OfType<XRControl>());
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
				// Counts only committed transactions. A rolled-back one would add nothing.
				designer.Host.TransactionClosed += (s, e) => transactions += e.TransactionCommitted ? 1 : 0;
				Drag(view, new DataObject(DataFormats.Text, "Hello"), view.PointToScreen(Point.Round(new PointF(bandBounds.X + 300, bandBounds.Y + 75))));
				XRLabel created = detail.Controls.OfType<XRLabel>().Single(x => x != designer.Label);
				// The 200 by 100 size is the one ClipboardHelper gives a text label. The text and
				// the position come from the same drop.
				Assert.Equal(new RectangleF(212.5f, 25, 200, 100), created.BoundsF);
				Assert.Equal("Hello", created.Text);
				// Creating the label and giving it the dropped text happen in one committed
				// transaction.
				Assert.Equal(1, transactions);
				Assert.Same(created, designer.Panel.GetService<ISelectionService>().PrimarySelection);
			}
		}
		[Fact]
		public void ClipboardTextBecomesALabelThatTakesTheTextWhenInitialized() {
			ClipboardHelper helper = new ClipboardHelper();
			XRControl control;
			// TryCreateControl already sets the size; the text is checked only after Initialize,
			// which copies it from the data.
			Assert.True(helper.TryCreateControl(new DataObject(DataFormats.Text, "Hello"), out control));
			XRLabel label = Assert.IsType<XRLabel>(control);
			Assert.Equal(new SizeF(200, 100), label.SizeF);
			helper.Initialize(label);
			Assert.Equal("Hello", label.Text);
		}
		[Fact]
		public void ABitmapWinsOverTextAndADroppedFileIsPickedByItsExtensionInAnyCase() {
			ClipboardHelper helper = new ClipboardHelper();
			XRControl control;
			DataObject both = new DataObject();
			both.SetData(DataFormats.Text, "Hello");
			// With both formats present, the bitmap decides the control type.
			both.SetData(DataFormats.Bitmap, new Bitmap(4, 4));
			Assert.True(helper.TryCreateControl(both, out control));
			Assert.IsType<XRPictureBox>(control);
			// A fresh folder under the temp path keeps the files apart from other runs. The
			// finally block deletes it with its contents.
			string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString());
			System.IO.Directory.CreateDirectory(dir);
			try {
				// The upper-case extension still makes a text label, which Initialize fills with
				// the file's contents.
				string text = System.IO.Path.Combine(dir, "note.TXT");
				System.IO.File.WriteAllText(text, "From file");
				Assert.True(helper.TryCreateControl(new DataObject(DataFormats.FileDrop, new[] { text }), out control));
				Assert.Equal(new SizeF(200, 100), control.SizeF);
				helper.Initialize(control);
				Assert.Equal("From file", Assert.IsType<XRLabel>(control).Text);
				string other = System.IO.Path.Combine(dir, "data.xyz");
				System.IO.File.WriteAllText(other, "x");
				// An unknown extension creates nothing: the result is false and the control is
				// null.
				Assert.False(helper.TryCreateControl(new DataObject(DataFormats.FileDrop, new[] { other }), out control));
				Assert.Null(control);
			} finally {
				System.IO.Directory.Delete(dir, true);
			}
		}
	}
}
