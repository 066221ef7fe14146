/*
 * Tests dropping data fields onto the report designer's band view and checks which control each
 * drop creates or binds. DragFields builds a DataObject of DataInfo entries over the static
 * Products list, then sends the view's OnDragEnter, OnDragOver and OnDragDrop events in that
 * order. The effect chosen during drag-over is fed into the drop. BandPoint turns an offset inside
 * the label's band into the screen coordinates those events expect. Some tests instead build the
 * drag data from the designer's field list and hand it to Drag, as a user drag would. Cross-tab
 * tests check how a drop changes the row, column and data fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Data.Browsing;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.Design.Commands;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UI.CrossTab;
using DevExpress.XtraReports.UserDesigner;
using Xunit;
using static Tests.DesignerInput;

namespace Tests {
	public class FieldDropTests {
		public class Product {
			public string Name { get; set; }
			public bool InStock { get; set; }
		}
		/// <summary>
		/// One-row list used as the source of every DataInfo that DragFields builds.
		/// </summary>
		static readonly List<Product> Products = new List<Product> { new Product { Name = "Tea", InStock = true } };
		/// <summary>
		/// keyState uses the Windows mouse and key flags: these tests pass 1 for the left button, 2
		/// for the right button, and add 8 for Ctrl.
		/// </summary>
		static void DragFields(Control view, Point screenPoint, int keyState, params string[] members) {
			DataObject data = new DataObject();
			// Each member name becomes a DataInfo whose member and display name are both that
			// name.
			data.SetData(typeof(DataInfo[]), members.Select(x => new DataInfo(Products, x, x)).ToArray());
			Send(view, "OnDragEnter", new DragEventArgs(data, keyState, screenPoint.X, screenPoint.Y, DragDropEffects.Copy | DragDropEffects.Move, DragDropEffects.None));
			DragEventArgs over = new DragEventArgs(data, keyState, screenPoint.X, screenPoint.Y, DragDropEffects.Copy | DragDropEffects.Move, DragDropEffects.None);
			Send(view, "OnDragOver", over);
			// The drop carries the effect the view set during drag-over, as a real drag would; if
			// drag-over left None, the drop arrives with None.
			Send(view, "OnDragDrop", new DragEventArgs(data, keyState, screenPoint.X, screenPoint.Y, DragDropEffects.Copy | DragDropEffects.Move, over.Effect));
		}
		static Point BandPoint(OpenDesigner designer, float x, float y) {
			IBandViewInfoService service = designer.Panel.GetService<IBandViewInfoService>();
			RectangleF bandBounds = service.GetControlClientBounds(designer.Label.Band);
			// Offsets are in view client units from the band's top-left and are rounded to whole
			// pixels; (300, 75) on a band at client (10, 20) gives client (310, 95) before the
			// conversion to screen.
			return service.View.PointToScreen(Point.Round(new PointF(bandBounds.X + x, bandBounds.Y + y)));
		}

		[Fact]
		public void DraggingAFieldFromTheFieldListOntoABandCreatesALabelInThatBandBoundToTheField() {
			using(OpenDesigner designer = new OpenDesigner(report => report.DataSource = Products)) {
				// Pumps pending messages before the view's layout and bounds are read.
				Application.DoEvents();
				Control view = designer.Panel.GetService<IBandViewInfoService>().View;
				XRDesignFieldList fieldList = (XRDesignFieldList)designer.Tool.DesignForm.DesignDockManager.GetDesignDockPanels().Single(x => x is FieldListDockPanel).Controls[0];
				Drag(view, fieldList.CreateDragData(fieldList.Nodes.OfType<DataMemberListNode>().Single(x => x.Text == "Name")), BandPoint(designer, 300, 75));
				XRLabel created = designer.Label.Band.Controls.OfType<XRLabel>().Single(x => x != designer.Label);
				Assert.Equal("[Name]", Assert.Single(created.ExpressionBindings).Expression);
				Assert.Same(created, designer.Panel.GetService<ISelectionService>().PrimarySelection);
				IBandViewInfoService service = designer.Panel.GetService<IBandViewInfoService>();
				PointF dropPoint = view.PointToClient(BandPoint(designer, 300, 75));
				RectangleF labelBounds = service.GetControlClientBounds(created);
				// Inflating by 20 on each side allows for the created label being placed near, not
				// exactly at, the drop point.
				labelBounds.Inflate(20, 20);
				Assert.True(labelBounds.Contains(dropPoint));
			}
		}
		[Fact]
		public void DroppingSeveralFieldsCreatesATableWithACellBoundToEachField() {
			using(OpenDesigner designer = new OpenDesigner()) {
				Application.DoEvents();
				Control view = designer.Panel.GetService<IBandViewInfoService>().View;
				// Dropping two fields at once yields one table row with a cell per field, in the
				// order given.
				DragFields(view, BandPoint(designer, 300, 75), 1, "Name", "InStock");
				XRTable table = Assert.Single(designer.Label.Band.Controls.OfType<XRTable>());
				XRTableRow row = Assert.Single(table.Rows.OfType<XRTableRow>());
				Assert.Equal(new[] { "[Name]", "[InStock]" }, row.Cells.OfType<XRTableCell>().Select(x => x.ExpressionBindings.Single().Expression));
			}
		}
		[Fact]
		public void DroppingAFieldOnALabelBindsTheLabelsTextToIt() {
			using(OpenDesigner designer = new OpenDesigner()) {
				Application.DoEvents();
				Control view = designer.Panel.GetService<IBandViewInfoService>().View;
				// (40, 10) lands on the designer's existing label, so the label is bound and no
				// control is added.
				DragFields(view, BandPoint(designer, 40, 10), 1, "Name");
				ExpressionBinding binding = Assert.Single(designer.Label.ExpressionBindings);
				Assert.Equal("Text", binding.PropertyName);
				Assert.Equal("[Name]", binding.Expression);
				Assert.Single(designer.Label.Band.Controls.OfType<XRControl>());
			}
		}
		[Fact]
		public void WithCtrlAFieldDroppedOnALabelMakesANewLabelInsteadOfBindingIt() {
			using(OpenDesigner designer = new OpenDesigner()) {
				Application.DoEvents();
				Control view = designer.Panel.GetService<IBandViewInfoService>().View;
				// 1 | 8 is the left button with Ctrl held.
				DragFields(view, BandPoint(designer, 40, 10), 1 | 8, "Name");
				Assert.Empty(designer.Label.ExpressionBindings);
				XRLabel created = designer.Label.Band.Controls.OfType<XRLabel>().Single(x => x != designer.Label);
				Assert.Equal("[Name]", Assert.Single(created.ExpressionBindings).Expression);
			}
		}
		[Fact]
		public void DroppingAFieldWithTheRightButtonOpensTheFieldDropMenuWhoseItemMakesTheControl() {
			using(OpenDesigner designer = new OpenDesigner()) {
				Application.DoEvents();
				Control view = designer.Panel.GetService<IBandViewInfoService>().View;
				// Key state 2 is the right button: the drop creates nothing at first and opens the
				// field-drop context menu instead.
				DragFields(view, BandPoint(designer, 300, 75), 2, "InStock");
				Assert.Single(designer.Label.Band.Controls.OfType<XRControl>());
				ReportMenuCommandService menuService = (ReportMenuCommandService)designer.Panel.GetService<IMenuCommandService>();
				menuService.ContextMenu.Items.Cast<ToolStripItem>().Single(item => item.Text == "Check Box").PerformClick();
				menuService.ContextMenu.Close();
				XRCheckBox created = Assert.Single(designer.Label.Band.Controls.OfType<XRCheckBox>());
				Assert.Equal("[InStock]", Assert.Single(created.ExpressionBindings).Expression);
			}
		}
		[Fact]
		public void DroppingAFieldOnACrossTabHeaderCellAssignsItToTheCellsField() {
			using(OpenDesigner designer = new OpenDesigner()) {
				CrossTabColumnField columnField = new CrossTabColumnField() { FieldName = "Category" };
				XRCrossTab crossTab = new XRCrossTab() { Name = "crossTab", BoundsF = new RectangleF(200, 0, 200, 50) };
				crossTab.ColumnFields.Add(columnField);
				crossTab.ColumnDefinitions.Add(new CrossTabColumnDefinition());
				crossTab.RowDefinitions.Add(new CrossTabRowDefinition());
				XRCrossTabCell cell = new XRCrossTabCell() { Name = "cell", Kind = CellKind.ColumnHeader, Field = columnField, BoundsF = new RectangleF(0, 0, 100, 25) };
				crossTab.Controls.Add(cell);
				designer.Label.Band.Controls.Add(crossTab);
				// Both the cross tab and its cell are sited so the drop can be applied to them.
				designer.Host.Container.Add(crossTab);
				designer.Host.Container.Add(cell);
				Application.DoEvents();
				Control view = designer.Panel.GetService<IBandViewInfoService>().View;
				// The cross tab starts at x 200 and its cell is 100 by 25, so (260, 10) is 60
				// units into the header cell.
				DragFields(view, BandPoint(designer, 260, 10), 1, "Name");
				// The header's field is renamed in place instead of another field being added, and
				// the cell is not bound.
				Assert.Equal("Name", Assert.Single(crossTab.ColumnFields).FieldName);
				Assert.Empty(cell.ExpressionBindings);
			}
		}
		[Fact]
		public void DroppingAFieldOnTheRightEdgeOfACrossTabDataCellInsertsADataFieldAfterIt() {
			using(OpenDesigner designer = new OpenDesigner()) {
				CrossTabDataField dataField = new CrossTabDataField() { FieldName = "Price" };
				XRCrossTab crossTab = new XRCrossTab() { Name = "crossTab", BoundsF = new RectangleF(200, 0, 200, 50) };
				crossTab.DataFields.Add(dataField);
				crossTab.ColumnDefinitions.Add(new CrossTabColumnDefinition());
				crossTab.RowDefinitions.Add(new CrossTabRowDefinition());
				XRCrossTabCell cell = new XRCrossTabCell() { Name = "cell", Kind = CellKind.Data, Field = dataField, BoundsF = new RectangleF(0, 0, 100, 25) };
				crossTab.Controls.Add(cell);
				designer.Label.Band.Controls.Add(crossTab);
				designer.Host.Container.Add(crossTab);
				designer.Host.Container.Add(cell);
				Application.DoEvents();
				IBandViewInfoService service = designer.Panel.GetService<IBandViewInfoService>();
				RectangleF cellBounds = service.GetControlClientBounds(cell);
				// A point on the cell's right edge, 5 units below its top, asks for a new data
				// field after the existing one.
				DragFields(service.View, service.View.PointToScreen(Point.Round(new PointF(cellBounds.Right, cellBounds.Y + 5))), 1, "Name");
				Assert.Equal(new[] { "Price", "Name" }, crossTab.DataFields.Select(x => x.FieldName));
				Assert.Equal(DataFieldLayout.Vertical, crossTab.LayoutOptions.DataFieldLayout);
			}
		}
		[Fact]
		public void AFieldDroppedOnACrossTabsRowHeaderEdgeIsNamedRelativeToItsDataMemberAlsoOnAnEmptyCrossTabAndUndoGivesTheCellsBack() {
			// The Sales table has only a Quarter column; the bound cross tab already has a Region
			// row field, and the empty one has no fields or data source.
			DataSet dataSet = new DataSet();
			dataSet.Tables.Add("Sales").Columns.Add("Quarter");
			XRCrossTab bound = new XRCrossTab() { Name = "bound", DataSource = dataSet, DataMember = "Sales", BoundsF = new RectangleF(120, 0, 300, 75) };
			bound.RowFields.Add(new CrossTabRowField() { FieldName = "Region" });
			XRCrossTab empty = new XRCrossTab() { Name = "empty", BoundsF = new RectangleF(120, 100, 300, 75) };
			using(OpenDesigner designer = new OpenDesigner(report => {
				report.DataSource = dataSet;
				report.DataMember = "Sales";
				report.Bands[0].HeightF = 200;
				foreach(XRCrossTab crossTab in new[] { bound, empty }) {
					// Layout is generated before the cross tabs are added, so each has a RowField
					// cell to drop on.
					crossTab.GenerateLayout(false);
					report.Bands[0].Controls.Add(crossTab);
				}
			})) {
				IBandViewInfoService service = DesignerInput.ViewService(designer);
				XRDesignFieldList fieldList = (XRDesignFieldList)designer.Tool.DesignForm.DesignDockManager.GetDesignDockPanels().Single(x => x is FieldListDockPanel).Controls[0];
				foreach(XRCrossTab crossTab in new[] { bound, empty }) {
					// Snapshot of the cell grid, compared after Undo to show the drop was fully
					// reversed.
					string grid = EditorJoinTests.Grid(crossTab);
					XRCrossTabCell cell = crossTab.Cells.Single(x => x.Kind == CellKind.RowField);
					// Drops one unit inside the right edge of the row-field cell, 5 units down.
					Drag(service.View, fieldList.CreateDragData(fieldList.Nodes.OfType<DataMemberListNode>().Single(x => x.Text == "Quarter")), ScreenPointIn(service, cell, service.GetControlClientBounds(cell).Width - 1, 5));
					// The field is named Quarter, not Sales.Quarter, because the cross tab's data
					// member is Sales.
					Assert.Equal("Quarter", crossTab.RowFields.Last().FieldName);
					Assert.Equal("Sales", crossTab.DataMember);
					designer.Panel.ExecCommand(ReportCommand.Undo);
					Assert.Equal(grid, EditorJoinTests.Grid(crossTab));
				}
				// Undo also restores the empty cross tab's lack of a data source.
				Assert.Null(empty.DataSource);
			}
		}
	}
}
