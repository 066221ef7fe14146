/*
 * Exercises the report designer surface through simulated mouse input and painted bitmaps: a
 * Shift-drag over a chart, the component tray that appears once a non-visual component is added,
 * the type picker used for DataSource and DataAdapter, and the smart-tag popup built from a band
 * designer's action lists. Each test opens its own designer in a using block. The designer's host,
 * panel and added components are released when the test ends. Layout positions come from the band
 * view-info service before any input is sent.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.Design.MouseTargets;
using DevExpress.XtraReports.UI;
using Xunit;
using static Tests.DesignerInput;

namespace Tests {
	public class SurfacePickerAndPopupTests {
		[Fact]
		public void AShiftDragOnAChartShowsItsZoomRectangleUntilTheButtonIsReleased() {
			using(OpenDesigner designer = new OpenDesigner()) {
				// The chart starts at X 200 in band units and is added to both the band's controls
				// and the host container, so it is on the surface and registered with the host
				// under its name.
				XRChart chart = new XRChart() { Name = "chart", BoundsF = new RectangleF(200, 0, 200, 100) };
				designer.Label.Band.Controls.Add(chart);
				designer.Host.Container.Add(chart, chart.Name);
				IBandViewInfoService service = ViewService(designer);
				Control view = service.View;
				RectangleF bounds = service.GetControlClientBounds(chart);
				// Shift stays down across the press and the move; the finally block releases it so
				// a failing assertion cannot leave the key state set for later tests.
				SetKeyDown(Keys.ShiftKey, true);
				try {
					Mouse(view, "OnMouseMove", MouseButtons.None, new PointF(bounds.X + 10, bounds.Y + 20));
					Mouse(view, "OnMouseDown", MouseButtons.Left, new PointF(bounds.X + 10, bounds.Y + 20));
					Mouse(view, "OnMouseMove", MouseButtons.Left, new PointF(bounds.X + 70, bounds.Y + 50));
					using(Bitmap bitmap = Paint(view)) {
						// The 61-by-1 strip covers the top edge from X+10 to X+70 inclusive, so
						// more than ten dark pixels there means an outline is drawn; the inner
						// area, inset by two pixels, must hold no dark pixels, so the rectangle is
						// an outline and not a fill.
						Assert.True(DarkPixels(bitmap, new RectangleF(bounds.X + 10, bounds.Y + 20, 61, 1)) > 10);
						Assert.Equal(0, DarkPixels(bitmap, new RectangleF(bounds.X + 12, bounds.Y + 22, 56, 26)));
					}
					Mouse(view, "OnMouseUp", MouseButtons.Left, new PointF(bounds.X + 70, bounds.Y + 50));
				} finally {
					SetKeyDown(Keys.ShiftKey, false);
				}
				// After release the same strip must be clear again and the chart's bounds
				// unchanged, so the gesture only painted a rectangle and neither moved nor resized
				// the chart.
				using(Bitmap bitmap = Paint(view))
					Assert.Equal(0, DarkPixels(bitmap, new RectangleF(bounds.X + 10, bounds.Y + 20, 61, 1)));
				Assert.Equal(new RectangleF(200, 0, 200, 100), chart.BoundsF);
			}
		}
		[Fact]
		public void ADataSetAddedToTheReportShowsInTheTrayUnderTheFramedBands() {
			using(OpenDesigner designer = new OpenDesigner())
			using(DataSet dataSet = new DataSet()) {
				IBandViewInfoService service = ViewService(designer);
				FramePanel view = (FramePanel)service.View;
				// The tray has empty bounds until the DataSet is added to the host container;
				// afterwards it is left-aligned with the bands and lies below them.
				Assert.True(view.TrayBounds.IsEmpty);
				designer.Host.Container.Add(dataSet, "dataSet1");
				Rectangle tray = view.TrayBounds;
				Assert.Equal(view.BandBounds.Left, tray.Left);
				Assert.True(tray.Top > view.BandBounds.Bottom);
				using(Bitmap bitmap = Paint(view)) {
					// A pixel near the tray's bottom-left corner must be the control background
					// colour, and the pixel just left of the band area must be ControlDarkDark,
					// the frame drawn around the bands.
					Assert.Equal(SystemColors.Control.ToArgb(), bitmap.GetPixel(tray.Left + 2, tray.Bottom - 2).ToArgb());
					Assert.True(DarkPixels(bitmap, tray) > 10);
					Assert.Equal(SystemColors.ControlDarkDark.ToArgb(), bitmap.GetPixel(view.BandBounds.Left - 1, view.BandBounds.Top + 5).ToArgb());
				}
			}
		}
		[Fact]
		public void TheDataSourcePickerOffersTheLoadedDataSetTypeAndPickingItAddsADataSet() {
			using(OpenDesigner designer = new OpenDesigner()) {
				// PickerEditorService runs the type-pick editor for the report's DataSource
				// property; Pick names the type to choose, and the value that Edit returns is
				// written back through SetValue.
				PickerEditorService service = new PickerEditorService(designer, designer.Report, "DataSource");
				service.Pick = typeof(DataSet).FullName;
				service.SetValue(service.Edit());
				// The picked type yields a new DataSet that is both assigned to DataSource and
				// added to the host container's components.
				DataSet dataSet = Assert.IsType<DataSet>(designer.Report.DataSource);
				Assert.Contains(dataSet, designer.Host.Container.Components.Cast<object>());
			}
		}
			/// <summary>
			/// Action list with one property item bound to Height and one method item bound to Run,
			/// so the popup shows both kinds of entry; Runs counts calls to Run.
			/// </summary>
			class BandActions : DesignerActionList {
			public int Runs;
			public BandActions(IComponent component) : base(component) {
			}
			/// <summary>
			/// Read by the property item through its "Height" name; it reports the band's height in
			/// report units.
			/// </summary>
			public float Height { get { return ((Band)Component).HeightF; } }
			public void Run() {
				Runs++;
			}
			public override DesignerActionItemCollection GetSortedActionItems() {
				return new DesignerActionItemCollection { new DesignerActionPropertyItem("Height", "Height"), new DesignerActionMethodItem(this, "Run", "Run it") };
			}
		}
		[Fact]
		public void ClickingABandsSmartTagButtonOpensAPopupOfItsDesignersActionItems() {
			using(OpenDesigner designer = new OpenDesigner()) {
				Band detail = designer.Label.Band;
				BandActions actions = new BandActions(detail);
				((ComponentDesigner)designer.Host.GetDesigner(detail)).ActionLists.Add(actions);
				IBandViewInfoService service = ViewService(designer);
				designer.Panel.GetService<ISelectionService>().SetSelectedComponents(new[] { detail });
				// The selection item is created only to locate the smart-tag button; its centre is
				// where the press and release go.
				SmartTagSelectionItem item = (SmartTagSelectionItem)designer.Panel.GetService<IMouseTargetService>().CreateSelectionItem(detail);
				PointF center = new PointF(item.Bounds.X + item.Bounds.Width / 2, item.Bounds.Y + item.Bounds.Height / 2);
				Mouse(service.View, "OnMouseMove", MouseButtons.None, center);
				Mouse(service.View, "OnMouseDown", MouseButtons.Left, center);
				Mouse(service.View, "OnMouseUp", MouseButtons.Left, center);
				SmartTagSelectionItem clicked = SmartTagItem(service.View);
				ContextMenuStrip popup = clicked.Popup;
				Assert.True(popup.Visible);
				Assert.True(clicked.SmartTagState.HasFlag(SmartTagState.Popup));
				// Item texts follow the list order; the property entry shows its display name with
				// the band's height of 100.
				Assert.Equal(new[] { "Height: 100", "Run it" }, popup.Items.Cast<ToolStripItem>().Select(x => x.Text));
				popup.Items[1].PerformClick();
				Assert.Equal(1, actions.Runs);
				// DoEvents lets the close be processed before the Popup flag is checked again.
				popup.Close();
				Application.DoEvents();
				Assert.False(clicked.SmartTagState.HasFlag(SmartTagState.Popup));
				popup.Dispose();
			}
		}
			[Fact]
		public void TheAdapterPickerOffersOnlyAdapterTypesAndABandWithNoActionItemsOpensNoPopup() {
			using(OpenDesigner designer = new OpenDesigner()) {
				PickerEditorService picker = new PickerEditorService(designer, designer.Report, "DataAdapter");
				// A null pick opens the picker without choosing, so its tree can be read; types
				// gathers the text of every type node under the top-level nodes.
				picker.Pick = null;
				picker.SetValue(picker.Edit());
				string[] types = picker.Tree.Nodes.Cast<TreeNode>().SelectMany(node => node.Nodes.Cast<DevExpress.Design.TypePickEditor.TypePickerTreeView.PickerNode>()).Where(node => node.Kind == DevExpress.Design.TypePickEditor.TypePickerTreeView.PickerNodeKind.Type).Select(node => node.Text).ToArray();
				Assert.Contains(typeof(System.Data.OleDb.OleDbDataAdapter).FullName, types);
				Assert.DoesNotContain(typeof(DataSet).FullName, types);
				Band detail = designer.Label.Band;
				IBandViewInfoService service = ViewService(designer);
				designer.Panel.GetService<ISelectionService>().SetSelectedComponents(new[] { detail });
				SmartTagSelectionItem item = (SmartTagSelectionItem)designer.Panel.GetService<IMouseTargetService>().CreateSelectionItem(detail);
				PointF center = new PointF(item.Bounds.X + item.Bounds.Width / 2, item.Bounds.Y + item.Bounds.Height / 2);
				// No action list is added to this band, so the smart-tag click sets no Popup flag
				// and leaves Popup null.
				Mouse(service.View, "OnMouseDown", MouseButtons.Left, center);
				Mouse(service.View, "OnMouseUp", MouseButtons.Left, center);
				SmartTagSelectionItem clicked = SmartTagItem(service.View);
				Assert.False(clicked.SmartTagState.HasFlag(SmartTagState.Popup));
				Assert.Null(clicked.Popup);
			}
		}
	}
}
