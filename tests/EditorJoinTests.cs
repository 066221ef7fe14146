/*
 * Checks property editors and commands against the designer's undo, through collection editors for
 * summary group fields and table-of-contents levels, and file pickers for a PDF source and a
 * picture's image. It also covers deleting or clearing a cross tab's column field, and which
 * commands the preview and designer tabs enable. Edits go through GridEditorService, the smart-tag
 * action list or DesignerInput, as a user's edit would. Their results are checked again after Undo
 * and Redo through ExecCommand. Grid writes a cross tab's cells as one string, ordered by row and
 * then column, so layouts before and after undo compare as text.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Drawing;
using System.Drawing.Design;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.Design.Commands;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UI.CrossTab;
using DevExpress.XtraReports.UserDesigner;
using Xunit;

namespace Tests {
	public class EditorJoinTests {
		// Picks a value in a property's editor as the property grid would, and sets it.
		static void Pick(GridEditorService grid) {
			// Setting the value through the property descriptor makes the change go through the
			// designer's change notifications, which the later undo checks rely on.
			grid.PropertyDescriptor.SetValue(grid.Instance, grid.Edit());
		}
		static void PickFile(GridEditorService grid, string path) {
			object dialog = new FileFieldAndSummaryEditorTests.PickedFile(path);
			// The editor's private dialog field is replaced by a PickedFile that answers with the
			// given path, so no real file dialog opens.
			typeof(FileNameEditor).GetField("openFileDialog", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(grid.Editor, dialog);
			Pick(grid);
		}
		[Fact]
		public void SummaryFieldGroupFieldsAndTableOfContentsLevelsAreEditedFromTheirProperties() {
			using(var designer = new OpenDesigner()) {
				DataSet dataSet = new DataSet();
				// A Products table with a decimal Price column gives the field picker a
				// "Products.Price" node to select.
				dataSet.Tables.Add("Products").Columns.Add("Price", typeof(decimal));
				designer.Report.DataSource = dataSet;
				SummaryField summary = new SummaryField() { DataMember = "Products" };
				designer.Report.CalculatedFields.Add(summary);
				designer.Host.Container.Add(summary, "summaryField");
				GridEditorService groupFields = new GridEditorService(designer, summary, "GroupFields");
				// The callback acts as the user in the group-fields dialog: it adds an item, then
				// edits that item's FieldName through a second editor on the dialog's property
				// grid.
				groupFields.Dialog = form => {
					GridEditorService.Click(form, "addButton");
					GridEditorService fieldName = new GridEditorService(designer, ((PropertyGrid)form.Controls.Find("propertyGrid", true).Single()).SelectedObject, "FieldName");
					Assert.IsType<DataContainerFieldNameEditor>(fieldName.Editor);
					fieldName.DropDown = picker => {
						// The picker is put on a shown form so its tree can take a selection. It
						// is removed before the form is disposed so disposing the form does not
						// dispose the picker.
						using(Form host = new Form()) {
							host.Controls.Add(picker);
							host.Show();
							TreeView tree = (TreeView)picker.Controls.Find("treeView", true).Single();
							tree.SelectedNode = tree.Nodes.Find("Products.Price", true).Single();
							host.Controls.Remove(picker);
						}
					};
					Pick(fieldName);
					return DialogResult.OK;
				};
				Pick(groupFields);
				Assert.Equal(new[] { "Price" }, summary.GroupFields);
				// Undo must empty the group fields and Redo must restore them, so the dialog edit
				// is one undoable change.
				designer.Panel.ExecCommand(ReportCommand.Undo);
				Assert.Empty(summary.GroupFields);
				designer.Panel.ExecCommand(ReportCommand.Redo);
				Assert.Equal(new[] { "Price" }, summary.GroupFields);

				XRTableOfContents contents = new XRTableOfContents();
				DesignerInput.Add(designer, designer.Label.Band, contents);
				DesignerInput.Select(designer, contents);
				// The answer is set up before the row editor opens the modal levels form: two
				// adds, then OK.
				DesignerInput.AnswerDialog(form => form is TableOfContentsLevelCollectionEditorForm, form => {
					DesignerInput.Click(form, "addButton");
					DesignerInput.Click(form, "addButton");
					DesignerInput.Click(form, "okButton");
				});
				DevExpress.XtraVerticalGrid.PropertyGridControl grid = designer.Tool.DesignForm.DesignDockManager.GetDesignDockPanels().OfType<PropertyGridDockPanel>().Single().Controls.OfType<XRDesignPropertyGrid>().Single().PropertyGrid.PropertyGridControl;
				// Opening the Levels row editor is what shows the dialog answered above.
				grid.ShowRowEditor(grid.RowObjects.Single(row => row.Properties.FieldName == "Levels"));
				Assert.Equal(2, contents.Levels.Count);
				designer.Panel.ExecCommand(ReportCommand.Undo);
				Assert.Empty(contents.Levels);
				designer.Panel.ExecCommand(ReportCommand.Redo);
				Assert.Equal(2, contents.Levels.Count);
			}
		}
		[Fact]
		public void APdfContentsFilePathAndAPictureBoxsImageArePickedFromFiles() {
			// A 3 by 2 PNG is written to the temp folder for the image picker and deleted in the
			// finally block.
			string png = Path.Combine(Path.GetTempPath(), "editor-join.png");
			using(Bitmap bitmap = new Bitmap(3, 2))
				bitmap.Save(png, System.Drawing.Imaging.ImageFormat.Png);
			try {
				using(var designer = new OpenDesigner()) {
					XRPdfContent pdf = new XRPdfContent();
					XRPictureBox picture = new XRPictureBox();
					DesignerInput.Add(designer, designer.Label.Band, pdf);
					DesignerInput.Add(designer, designer.Label.Band, picture);
					GridEditorService sourceUrl = new GridEditorService(designer, pdf, "SourceUrl");
					Assert.IsType<PdfFileNameEditor>(sourceUrl.Editor);
					// SourceUrl takes the picked path exactly as given.
					PickFile(sourceUrl, "/tmp/contract.pdf");
					Assert.Equal("/tmp/contract.pdf", pdf.SourceUrl);
					GridEditorService image = new GridEditorService(designer, picture, "Image");
					Assert.IsType<ImageEditor>(image.Editor);
					PickFile(image, png);
					// The picture box loads the image from the picked file, as its 3 by 2 size
					// shows.
					Assert.Equal(new Size(3, 2), picture.ImageSource.Image.Size);
				}
			} finally {
				File.Delete(png);
			}
		}
		internal static string Grid(XRCrossTab crossTab) {
			// Each cell gives its kind, field name (empty when it has none), column and row, span
			// and bounds.
			return string.Join("; ", crossTab.Cells.OrderBy(x => x.RowIndex).ThenBy(x => x.ColumnIndex).Select(x => string.Format("{0} {1} {2},{3} {4}x{5} {6}", x.Kind, x.Field?.FieldName, x.ColumnIndex, x.RowIndex, x.ColumnSpan, x.RowSpan, x.BoundsF)));
		}
		[Fact]
		public void DeletingAColumnFieldHeaderCellTakesItsFieldOutOfTheCrossTabAndUndoBringsItBack() {
			using(var designer = new OpenDesigner()) {
				ISelectionService selection = designer.Panel.GetService<ISelectionService>();
				selection.SetSelectedComponents(new object[] { designer.Label.Band }, SelectionTypes.Replace);
				((ReportDesignerBase)designer.Host.GetDesigner(designer.Report)).ToolPicked(new ToolboxItem(typeof(XRCrossTab)));
				XRCrossTab crossTab = designer.Label.Band.Controls.OfType<XRCrossTab>().Single();
				crossTab.Modifier.InsertField(CollectionKind.Column, "Year", 0, null);
				crossTab.Modifier.InsertField(CollectionKind.Column, "Month", 1, null);
				string before = Grid(crossTab);
				// Selects the header cell bound to the first column field, Year, for deletion.
				selection.SetSelectedComponents(new object[] { crossTab.Cells.Single(x => x.Field == crossTab.ColumnFields[0]) }, SelectionTypes.Replace);
				DesignerInput.Invoke(designer, StandardCommands.Delete);
				// Only Month is left. Its single column-field cell and the nine-cell layout show
				// the grid was rebuilt around the remaining field.
				Assert.Equal("Month", crossTab.ColumnFields.Single().FieldName);
				Assert.Equal(new[] { crossTab.ColumnFields[0] }, crossTab.Cells.Where(x => x.Kind == CellKind.ColumnField).Select(x => x.Field));
				Assert.Equal(9, crossTab.Cells.Count);
				designer.Panel.ExecCommand(ReportCommand.Undo);
				Assert.Equal(new[] { "Year", "Month" }, crossTab.ColumnFields.Select(x => x.FieldName));
				// Undo must restore the layout string exactly, and every cell must be sited in the
				// host's container again.
				Assert.Equal(before, Grid(crossTab));
				Assert.All(crossTab.Cells, x => Assert.Same(designer.Host.Container, x.Site?.Container));
			}
		}
		[Fact]
		public void ClearingTheOnlyColumnFieldOfACrossTabLeavesCellsThatMatchItsFieldsBeforeAndAfterUndo() {
			using(var designer = new OpenDesigner()) {
				designer.Panel.GetService<ISelectionService>().SetSelectedComponents(new object[] { designer.Label.Band }, SelectionTypes.Replace);
				((ReportDesignerBase)designer.Host.GetDesigner(designer.Report)).ToolPicked(new ToolboxItem(typeof(XRCrossTab)));
				XRCrossTab crossTab = designer.Label.Band.Controls.OfType<XRCrossTab>().Single();
				XRCrossTabCell header = crossTab.Cells.Single(x => x.Kind == CellKind.ColumnField);
				// The cell's smart-tag action list is found by its type name. FieldName is set
				// through TypeDescriptor, as the smart tag panel would set it.
				var list = ((ComponentDesigner)designer.Host.GetDesigner(header)).ActionLists.Cast<DesignerActionList>().Single(x => x.GetType().Name == "XRCrossTabCellDesignerActionList");
				TypeDescriptor.GetProperties(list)["FieldName"].SetValue(list, "Year");
				string withField = Grid(crossTab);
				// An empty name removes the only column field, but the cell count stays at nine
				// and the header cell is left with no field.
				TypeDescriptor.GetProperties(list)["FieldName"].SetValue(list, "");
				Assert.Empty(crossTab.ColumnFields);
				Assert.Equal(9, crossTab.Cells.Count);
				Assert.Null(crossTab.Cells.Single(x => x.Kind == CellKind.ColumnField).Field);
				IBandViewInfoService view = DesignerInput.ViewService(designer);
				using(Bitmap bitmap = DesignerInput.Paint(view.View))
					Assert.True(DesignerInput.DarkPixels(bitmap, view.GetControlClientBounds(crossTab)) > 0);
				designer.Panel.ExecCommand(ReportCommand.Undo);
				Assert.Equal(withField, Grid(crossTab));
				// After undo, the header cell is bound to the same field object the cross tab
				// lists, not to a copy.
				Assert.Same(crossTab.ColumnFields.Single(), crossTab.Cells.Single(x => x.Kind == CellKind.ColumnField).Field);
			}
		}
		[Fact]
		public void ThePreviewPageDisablesTheDesignCommandsAndTheDesignerPageEnablesThemAgain() {
			using(var designer = new OpenDesigner()) {
				IMenuCommandService commands = designer.Panel.GetService<IMenuCommandService>();
				designer.Panel.GetService<ISelectionService>().SetSelectedComponents(new object[] { designer.Label }, SelectionTypes.Replace);
				Assert.True(commands.FindCommand(LabelCommands.WordWrap).Enabled);
				DesignerInput.Invoke(designer, ReportTabControlCommands.ShowPreviewTab);
				Assert.False(commands.FindCommand(LabelCommands.WordWrap).Enabled);
				// The preview page disables label commands such as WordWrap but leaves report
				// commands such as AddParameter enabled.
				Assert.True(commands.FindCommand(ReportCommands.AddParameter).Enabled);
				DevExpress.XtraVerticalGrid.PropertyGridControl grid = designer.Tool.DesignForm.DesignDockManager.GetDesignDockPanels().OfType<PropertyGridDockPanel>().Single().Controls.OfType<XRDesignPropertyGrid>().Single().PropertyGrid.PropertyGridControl;
				// Moving focus to the property grid's find panel, then to the tab control, with an
				// Idle after each, must not enable the design commands while the preview is shown.
				grid.ActiveViewType = DevExpress.XtraVerticalGrid.PropertyGridView.Office;
				Assert.True(grid.Controls.OfType<DevExpress.XtraVerticalGrid.FindPanel>().Single().Controls[0].Focus());
				Application.RaiseIdle(EventArgs.Empty);
				Assert.True(designer.Panel.GetService<ReportTabControl>().Focus());
				Application.RaiseIdle(EventArgs.Empty);
				Assert.False(commands.FindCommand(LabelCommands.WordWrap).Enabled);
				// Only returning to the designer tab enables WordWrap again.
				DesignerInput.Invoke(designer, ReportTabControlCommands.ShowDesignerTab);
				Assert.True(commands.FindCommand(LabelCommands.WordWrap).Enabled);
			}
		}
	}
}
