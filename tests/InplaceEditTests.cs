/*
 * Exercises in-place text editing and direct input in the report designer's view. It covers
 * double-click editing of labels and table cells, undo while editing, Escape, dropped fields,
 * keyboard moves and resizes, the right-click menu and Ctrl+wheel zoom. Input reaches the view
 * through a local Send that calls protected Control handlers by reflection and then pumps
 * messages. Mouse, Click, DoubleClick and Drag build their event sequences on Send. Editor finds
 * the in-place TextBox among the view's child controls, so a null result means no edit is open. A
 * change is committed by moving the selection to the label's band; Escape cancels. The rich-editor
 * tests build InplaceEditControl directly, outside the view.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Data.Browsing;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.UI;
using DevExpress.XtraRichEdit.Commands;
using DevExpress.XtraRichEdit.Model;
using Xunit;
using static Tests.DesignerInput;

namespace Tests {
	public class InplaceEditTests {
		public class Product {
			public string Name { get; set; }
		}
		/// <summary>
		/// Invokes a protected On... handler of Control by name, then runs Application.DoEvents so
		/// the messages it queues are handled before the next assertion.
		/// </summary>
		static void Send(Control control, string method, EventArgs e) {
			typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
			Application.DoEvents();
		}
		/// <summary>
		/// Pumps pending messages before asking the panel's IBandViewInfoService for its view
		/// control.
		/// </summary>
		static Control View(OpenDesigner designer) {
			Application.DoEvents();
			return designer.Panel.GetService<IBandViewInfoService>().View;
		}
		/// <summary>
		/// Turns an offset from a control's top-left corner into a rounded point in view client
		/// coordinates.
		/// </summary>
		static Point ClientPoint(OpenDesigner designer, XRControl control, float dx, float dy) {
			RectangleF bounds = designer.Panel.GetService<IBandViewInfoService>().GetControlClientBounds(control);
			return Point.Round(new PointF(bounds.X + dx, bounds.Y + dy));
		}
		static void Mouse(Control view, string method, MouseButtons button, Point point, int clicks = 1, int delta = 0) {
			Send(view, method, new MouseEventArgs(button, clicks, point.X, point.Y, delta));
		}
		/// <summary>
		/// Mirrors a real double-click: hover, press, release, then the double-click event with a
		/// click count of 2.
		/// </summary>
		static void DoubleClick(Control view, Point point) {
			Mouse(view, "OnMouseMove", MouseButtons.None, point);
			Mouse(view, "OnMouseDown", MouseButtons.Left, point);
			Mouse(view, "OnMouseUp", MouseButtons.Left, point);
			Mouse(view, "OnMouseDoubleClick", MouseButtons.Left, point, 2);
		}
		static void Click(Control view, Point point) {
			Mouse(view, "OnMouseMove", MouseButtons.None, point);
			Mouse(view, "OnMouseDown", MouseButtons.Left, point);
			Mouse(view, "OnMouseUp", MouseButtons.Left, point);
		}
		/// <summary>
		/// Sends enter and over with Copy and Move allowed. The optional drop reuses the effect the
		/// over handler set, so it carries what the target accepted.
		/// </summary>
		static void Drag(Control control, IDataObject data, Point screenPoint, bool drop) {
			Send(control, "OnDragEnter", new DragEventArgs(data, 1, screenPoint.X, screenPoint.Y, DragDropEffects.Copy | DragDropEffects.Move, DragDropEffects.None));
			DragEventArgs over = new DragEventArgs(data, 1, screenPoint.X, screenPoint.Y, DragDropEffects.Copy | DragDropEffects.Move, DragDropEffects.None);
			Send(control, "OnDragOver", over);
			if(drop)
				Send(control, "OnDragDrop", new DragEventArgs(data, 1, screenPoint.X, screenPoint.Y, DragDropEffects.Copy | DragDropEffects.Move, over.Effect));
		}
		/// <summary>
		/// Unlike the table in the grip tests, the rows and cells are added straight to their
		/// collections, and each is registered with the host container. Every cell's text is
		/// "row,column", for example "0,0". InvalidateViewInfo is called after the controls are
		/// added so the view's layout includes them.
		/// </summary>
		static XRTable AddTable(OpenDesigner designer, int rows, int columns) {
			XRTable table = new XRTable() { BoundsF = new RectangleF(0, 50, 300, 60) };
			designer.Label.Parent.Controls.Add(table);
			designer.Host.Container.Add(table);
			for(int i = 0; i < rows; i++) {
				XRTableRow row = new XRTableRow();
				table.Rows.Add(row);
				designer.Host.Container.Add(row);
				for(int j = 0; j < columns; j++) {
					XRTableCell cell = new XRTableCell() { Text = i + "," + j };
					row.Cells.Add(cell);
					designer.Host.Container.Add(cell);
				}
			}
			designer.Panel.GetService<IBandViewInfoService>().InvalidateViewInfo();
			return table;
		}
		/// <summary>
		/// Returns null when no in-place editor is open. SingleOrDefault throws if the view holds
		/// more than one TextBox.
		/// </summary>
		static TextBox Editor(Control view) {
			return view.Controls.OfType<TextBox>().SingleOrDefault();
		}

		[Fact]
		public void DoubleClickingALabelEditsItsTextInPlaceAndCommitsInATransaction() {
			using(OpenDesigner designer = new OpenDesigner()) {
				Control view = View(designer);
				List<string> transactions = new List<string>();
				designer.Host.TransactionOpened += (s, e) => transactions.Add(designer.Host.TransactionDescription);
				// A double-click 20 units across and 10 down, inside the label's 100 by 25 bounds,
				// opens the editor.
				DoubleClick(view, ClientPoint(designer, designer.Label, 20, 10));
				TextBox editor = Editor(view);
				Assert.Equal("Hello", editor.Text);
				// The editor opens with the whole text selected: all 5 characters of "Hello".
				Assert.Equal(5, editor.SelectionLength);
				editor.SelectedText = "Bye";
				// Moving the selection to the band commits the edit. The label takes the new text,
				// the editor closes, and the change is recorded under "Change label.Text".
				designer.Panel.GetService<ISelectionService>().SetSelectedComponents(new object[] { designer.Label.Band });
				Assert.Equal("Bye", designer.Label.Text);
				Assert.Null(Editor(view));
				Assert.Contains("Change label.Text", transactions);
			}
		}
		[Fact]
		public void UndoWhileEditingInPlaceUndoesTheTypingBeforeTheDesignersChanges() {
			using(OpenDesigner designer = new OpenDesigner()) {
				Control view = View(designer);
				DoubleClick(view, ClientPoint(designer, designer.Label, 20, 10));
				TextBox editor = Editor(view);
				editor.SelectedText = "Bye";
				// The panel's Undo while the editor is open reverts the typing inside the editor.
				// The editor stays open as the same instance.
				designer.Panel.ExecCommand(DevExpress.XtraReports.UserDesigner.ReportCommand.Undo);
				Assert.Equal("Hello", editor.Text);
				Assert.Same(editor, Editor(view));
			}
		}
		[Fact]
		public void EscapeClosesTheInplaceEditorWithoutChangingTheText() {
			using(OpenDesigner designer = new OpenDesigner()) {
				Control view = View(designer);
				DoubleClick(view, ClientPoint(designer, designer.Label, 20, 10));
				TextBox editor = Editor(view);
				editor.Text = "Bye";
				// OnKeyDown is invoked on the editor itself, without the message pump. Escape must
				// close the editor and keep the label's original text.
				typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(editor, new object[] { new KeyEventArgs(Keys.Escape) });
				Assert.Null(Editor(view));
				Assert.Equal("Hello", designer.Label.Text);
			}
		}
		[Fact]
		public void AFieldDroppedOnALabelWithEmbeddedFieldsIsInsertedAsAnEmbeddedField() {
			using(OpenDesigner designer = new OpenDesigner()) {
				// The square-bracket text makes the label hold an embedded field, which is what
				// lets a dropped field go into the text.
				designer.Label.Text = "Hello [Name]";
				Control view = View(designer);
				DataObject data = new DataObject();
				// The drag data is a DataInfo array naming the Name field of the Product list.
				data.SetData(typeof(DataInfo[]), new[] { new DataInfo(new List<Product>(), "Name", "Name") });
				Point labelPoint = view.PointToScreen(ClientPoint(designer, designer.Label, 1, 10));
				// Dragging over the label's left edge without dropping must open the in-place
				// editor.
				Drag(view, data, labelPoint, false);
				TextBox editor = Editor(view);
				Assert.NotNull(editor);
				Send(view, "OnDragLeave", EventArgs.Empty);
				// The drop happens on the editor at the same screen point, x offset 1. The field
				// is inserted at the start of the text, giving "[Name]Hello [Name]", and the
				// editor closes.
				Drag(editor, data, labelPoint, true);
				Assert.Null(Editor(view));
				Assert.Equal("[Name]Hello [Name]", designer.Label.Text);
			}
		}
		[Fact]
		public void ClickingATableCellsOuterEdgeSelectsItsRowOrColumn() {
			using(OpenDesigner designer = new OpenDesigner()) {
				Control view = View(designer);
				XRTable table = AddTable(designer, 2, 2);
				ISelectionService selection = designer.Panel.GetService<ISelectionService>();
				XRTableCell first = table.Rows[0].Cells[0];
				// A click 1 unit inside the first cell's left edge selects its whole row.
				Click(view, ClientPoint(designer, first, 1, 10));
				Assert.Equal(new object[] { table.Rows[0] }, selection.GetSelectedComponents().Cast<object>().ToArray());
				// A click 1 unit below the cell's top edge selects its column: the cell itself and
				// the cell below it.
				Click(view, ClientPoint(designer, first, 50, 1));
				Assert.Equal(new object[] { first, table.Rows[1].Cells[0] }, selection.GetSelectedComponents().Cast<object>().ToArray());
				XRTableCell last = table.Rows[1].Cells[1];
				// A click in the middle of a cell selects just that cell, and a double-click there
				// opens the editor on its text.
				Click(view, ClientPoint(designer, last, 50, 15));
				Assert.Equal(new object[] { last }, selection.GetSelectedComponents().Cast<object>().ToArray());
				DoubleClick(view, ClientPoint(designer, first, 50, 15));
				Assert.Equal("0,0", Editor(view).Text);
			}
		}
		[Fact]
		public void KeysAndTheRightClickMenuOfTheDesignViewMoveResizeDeleteUndoCopyAndPasteTheSelectedControls() {
			using(OpenDesigner designer = new OpenDesigner()) {
				Control view = View(designer);
				designer.Panel.GetService<ISelectionService>().SetSelectedComponents(new object[] { designer.Label });
				// Expected moves are one snap-grid step for plain arrows and one scaled screen
				// pixel, in report units, for Ctrl arrows.
				float grid = designer.Report.SnapGridSize;
				float pixel = ZoomService.GetInstance(designer.Host).FromScaledPixels(1f, designer.Label.Dpi);
				Send(view, "OnKeyDown", new KeyEventArgs(Keys.Right));
				Send(view, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.Down));
				Send(view, "OnKeyDown", new KeyEventArgs(Keys.Shift | Keys.Right));
				Send(view, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.Shift | Keys.Up));
				// Starting from (0, 0, 100, 25): Right moves x by a grid step, and Ctrl+Down moves
				// y by a pixel. Shift+Right widens by a grid step, and Ctrl+Shift+Up shortens by a
				// pixel.
				Assert.Equal(new RectangleF(grid, pixel, 100 + grid, 25 - pixel), designer.Label.BoundsF);
				Assert.NotNull(designer.Host.GetService(typeof(AdornerService)));
				Band band = designer.Label.Band;
				// Delete removes the selected label. Ctrl+Z brings it back, and copy and paste
				// after a click leave two controls.
				Send(view, "OnKeyDown", new KeyEventArgs(Keys.Delete));
				Assert.Empty(band.Controls);
				Send(view, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.Z));
				Click(view, ClientPoint(designer, band.Controls[0], 5, 5));
				Send(view, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.C));
				Send(view, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.V));
				Assert.Equal(2, band.Controls.Count);
				// A click on empty band area at (300, 40) moves the selection off the labels
				// before the right-click.
				Click(view, ClientPoint(designer, band, 300, 40));
				Mouse(view, "OnMouseDown", MouseButtons.Right, ClientPoint(designer, band.Controls[0], 5, 5));
				Mouse(view, "OnMouseUp", MouseButtons.Right, ClientPoint(designer, band.Controls[0], 5, 5));
				ContextMenuStrip menu = ((ReportMenuCommandService)designer.Panel.GetService<IMenuCommandService>()).ContextMenu;
				// The enabled Delete item of the context menu deletes the control under the
				// right-click, not its band. One control remains, and the band stays in the
				// report.
				menu.Items.Cast<ToolStripItem>().Single(x => x.Text == "Delete" && x.Enabled).PerformClick();
				menu.Close();
				Assert.Single(band.Controls);
				Assert.Contains(band, designer.Report.Bands.Cast<Band>());
				Click(view, ClientPoint(designer, band.Controls[0], 5, 5));
				// A right-click at view point (5, 5) selects the report itself. Its menu must
				// contain the wizard and binding items.
				Mouse(view, "OnMouseDown", MouseButtons.Right, new Point(5, 5));
				Mouse(view, "OnMouseUp", MouseButtons.Right, new Point(5, 5));
				menu = ((ReportMenuCommandService)designer.Panel.GetService<IMenuCommandService>()).ContextMenu;
				Assert.Same(designer.Report, designer.Panel.GetService<ISelectionService>().PrimarySelection);
				// The first set passed to Assert.Subset is the superset, so both named items must
				// be among the menu's texts.
				Assert.Subset(new HashSet<string>(menu.Items.Cast<ToolStripItem>().Select(x => x.Text)), new HashSet<string> { "Design in Report Wizard...", "Edit Bindings..." });
				menu.Close();
			}
		}
		[Fact]
		public void CtrlAndTheMouseWheelZoomTheDesignView() {
			using(OpenDesigner designer = new OpenDesigner()) {
				Control view = View(designer);
				ZoomService zoom = ZoomService.GetInstance(designer.Host);
				Point point = ClientPoint(designer, designer.Label, 10, 10);
				SetKeyDown(Keys.ControlKey, true);
				try {
					// With Ctrl held, the asserted values show each 120-unit wheel notch changes
					// zoom by 0.1: +240 gives 1.2, then -120 gives 1.1.
					Mouse(view, "OnMouseWheel", MouseButtons.None, point, 0, 240);
					Assert.Equal(1.2f, zoom.ZoomFactor, 3);
					Mouse(view, "OnMouseWheel", MouseButtons.None, point, 0, -120);
					Assert.Equal(1.1f, zoom.ZoomFactor, 3);
				} finally {
					SetKeyDown(Keys.ControlKey, false);
				}
				// Without Ctrl the wheel leaves the zoom unchanged.
				Mouse(view, "OnMouseWheel", MouseButtons.None, point, 0, -120);
				Assert.Equal(1.1f, zoom.ZoomFactor, 3);
			}
		}
		[Fact]
		public void TheFieldNamePopupWritesThePickedFieldOfTheReportsDataSourceToItsEditor() {
			using(OpenDesigner designer = new OpenDesigner())
			using(Form form = new Form()) {
				designer.Report.DataSource = new List<Product> { new Product { Name = "Tea" } };
				// The repository item gets the report's data source, so the popup tree lists
				// Product's properties.
				DataFieldNameRepositoryItem item = new DataFieldNameRepositoryItem() { DataSource = designer.Report.DataSource };
				PopupContainerEdit edit = (PopupContainerEdit)item.CreateEditor();
				edit.Properties.Assign(item);
				form.Controls.Add(edit);
				// The editor sits on a shown form so its popup can open and the message pump can
				// process it.
				form.Show();
				edit.ShowPopup();
				Application.DoEvents();
				Assert.True(edit.IsPopupOpen);
				TreeView tree = (TreeView)item.PopupControl.Controls.Find("treeView", true).Single();
				// Selecting the Name node must close the popup and write the field name to the
				// editor's value.
				tree.SelectedNode = tree.Nodes.Find("Name", true).Single();
				Application.DoEvents();
				Assert.False(edit.IsPopupOpen);
				Assert.Equal("Name", edit.EditValue);
				form.Close();
			}
		}
		[Fact]
		public void TheInplaceRichEditorsClearFormattingResetsTheTextToTheRichTextControlsFontAndColor() {
			using(OpenDesigner designer = new OpenDesigner())
			using(Form form = new Form()) {
				XRRichText richText = new XRRichText() { Font = new Font(FontFamily.GenericSansSerif, 14), ForeColor = Color.Red };
				designer.Label.Band.Controls.Add(richText);
				designer.Host.Container.Add(richText);
				InplaceEditControl editor = new InplaceEditControl() { Text = "Hello" };
				form.Controls.Add(editor);
				form.Show();
				// The editor's scroll bar is expected in touch mode.
				Assert.Equal(ScrollUIMode.Touch, editor.Controls.OfType<ScrollBarBase>().Single().UIMode);
				editor.SelectAll();
				editor.SelectionFont = new Font(FontFamily.GenericMonospace, 8, FontStyle.Bold);
				editor.SelectionColor = Color.Blue;
				// Formatting is applied to all the text and the selection is then collapsed. The
				// check after ClearFormatting selects everything again, so it covers the whole
				// text.
				editor.Select(0, 0);
				// The factory is built over the rich text control. ClearFormatting takes the font
				// and colour from that control: sans-serif 14 and red.
				new InplaceRichEditCommandFactoryService(richText, editor, null).CreateCommand(RichEditCommandId.ClearFormatting).Execute();
				editor.SelectAll();
				Assert.Equal(FontFamily.GenericSansSerif.Name, editor.SelectionFont.FontFamily.Name);
				Assert.Equal(14, editor.SelectionFont.Size, 1);
				Assert.Equal(Color.Red.ToArgb(), editor.SelectionColor.ToArgb());
				form.Close();
			}
		}
		[Fact]
		public void TheInplaceRichEditorRaisesItsDeferredChangesWithoutTheRulerOnes() {
			using(InplaceEditControl editor = new InplaceEditControl()) {
				DocumentModelChangeActions raised = DocumentModelChangeActions.None;
				editor.InnerControl.DeferredEventsRaised += actions => raised = actions;
				// Two ruler flags are queued together with content changed. The handler must
				// receive only RaiseContentChanged.
				editor.InnerControl.DocumentModel.DeferredChangeActions = DocumentModelChangeActions.UpdateRuler | DocumentModelChangeActions.ResetRuler | DocumentModelChangeActions.RaiseContentChanged;
				editor.InnerControl.RaiseDeferredEvents();
				Assert.Equal(DocumentModelChangeActions.RaiseContentChanged, raised);
			}
		}
		[Fact]
		public void ALabelsTextExpressionIsEditedInPlaceAndStoredBackAsItsBinding() {
			using(OpenDesigner designer = new OpenDesigner()) {
				// An expression binding on Text makes the in-place editor show and edit the
				// expression rather than the label's text.
				designer.Label.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[Name]"));
				Control view = View(designer);
				DoubleClick(view, ClientPoint(designer, designer.Label, 20, 10));
				TextBox editor = Editor(view);
				Assert.Equal("[Name]", editor.Text);
				Assert.True(EditableFieldTextBox.ControlHasExpressionBinding(editor));
				editor.Text = "Upper([Name])";
				designer.Panel.GetService<ISelectionService>().SetSelectedComponents(new object[] { designer.Label.Band });
				// On commit the binding's expression changes, and the label's own Text stays
				// "Hello".
				Assert.Equal("Upper([Name])", Assert.Single(designer.Label.ExpressionBindings).Expression);
				Assert.Equal("Hello", designer.Label.Text);
				// Undo and Redo switch the binding's expression between the old and the new value.
				designer.Panel.ExecCommand(DevExpress.XtraReports.UserDesigner.ReportCommand.Undo);
				Assert.Equal("[Name]", Assert.Single(designer.Label.ExpressionBindings).Expression);
				designer.Panel.ExecCommand(DevExpress.XtraReports.UserDesigner.ReportCommand.Redo);
				Assert.Equal("Upper([Name])", Assert.Single(designer.Label.ExpressionBindings).Expression);
				DoubleClick(view, ClientPoint(designer, designer.Label, 20, 10));
				// Committing an empty text removes the expression binding entirely.
				Editor(view).Text = string.Empty;
				designer.Panel.GetService<ISelectionService>().SetSelectedComponents(new object[] { designer.Label.Band });
				Assert.Empty(designer.Label.ExpressionBindings);
			}
		}
	}
}
