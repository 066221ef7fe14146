/*
 * Tests the designer's property editors for files, field names, summaries and a few collections.
 * Each editor runs through GridEditorService, which stands in for the property grid on one
 * property and lets a test supply the drop-down or dialog handling. File-based editors get their
 * open-file dialog swapped for PickedFile through reflection on a private field of FileNameEditor,
 * so a test chooses the picked path or cancels with null. Pick and PickField host an editor's
 * drop-down control in a throwaway form, record what it lists and select one entry before the
 * editor reads the choice. SourceReport is a report class the report-source editor can list, and
 * it records its own disposal.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.IO;
using System.Drawing.Design;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.UI;
using Xunit;
using static Tests.DesignerInput;

namespace Tests {
	public class FileFieldAndSummaryEditorTests {
		// Stands in for the file dialog the editor would show: the user picks the given path, or
		// cancels when there is none.
		internal sealed class PickedFile : DevExpress.Utils.CommonDialogs.IOpenFileDialog {
			/// <summary>
			/// Path to report as picked; null makes ShowDialog return Cancel.
			/// </summary>
			readonly string path;
			public PickedFile(string path) {
				this.path = path;
			}
			public string Filter { get; set; }
			public int FilterIndex { get; set; }
			public string FileName { get; set; }
			public DevExpress.Utils.CommonDialogs.Internal.DialogResult ShowDialog() {
				// FileName is set even on cancel, to null.
				FileName = path;
				return path != null ? DevExpress.Utils.CommonDialogs.Internal.DialogResult.OK : DevExpress.Utils.CommonDialogs.Internal.DialogResult.Cancel;
			}
			public DevExpress.Utils.CommonDialogs.Internal.DialogResult ShowDialog(IWin32Window owner) {
				return ShowDialog();
			}
			public void Dispose() {
			}
		}
		static void PickFile(UITypeEditor editor, string path) {
			// Writes into FileNameEditor's private openFileDialog field, so the editor must derive
			// from FileNameEditor and its next edit uses this PickedFile.
			typeof(FileNameEditor).GetField("openFileDialog", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(editor, new PickedFile(path));
		}
		static XRPdfContent AddPdfContent(OpenDesigner designer) {
			XRPdfContent pdf = new XRPdfContent() { Name = "pdf" };
			designer.Report.Bands[0].Controls.Add(pdf);
			// Sited under its name so the editor can reach designer services through it.
			designer.Host.Container.Add(pdf, pdf.Name);
			return pdf;
		}
		[Fact]
		public void PdfFileEditorReadsTheChosenFilesBytesAndACancelKeepsTheSource() {
			// A temporary file, deleted in the finally block even if an assertion fails.
			string path = Path.Combine(Path.GetTempPath(), "editor-tests-2.pdf");
			// Four arbitrary bytes; the editor must return exactly these as the source.
			File.WriteAllBytes(path, new byte[] { 37, 80, 68, 70 });
			try {
				using(OpenDesigner designer = new OpenDesigner()) {
					XRPdfContent pdf = AddPdfContent(designer);
					GridEditorService grid = new GridEditorService(designer, pdf, "Source");
					Assert.IsType<PdfFileEditor>(grid.Editor);
					PickFile(grid.Editor, path);
					byte[] source = Assert.IsType<byte[]>(grid.Edit());
					Assert.Equal(new byte[] { 37, 80, 68, 70 }, source);
					PickFile(grid.Editor, null);
					// On cancel the editor returns the very array it was given, not a copy.
					Assert.Same(source, grid.Edit(source));
				}
			} finally {
				File.Delete(path);
			}
		}
		[Fact]
		public void PdfFileEditorTellsOfAFileThatIsGoneAndClearsTheSource() {
			using(OpenDesigner designer = new OpenDesigner()) {
				XRPdfContent pdf = AddPdfContent(designer);
				GridEditorService grid = new GridEditorService(designer, pdf, "Source");
				// The path does not exist, so the editor shows an error message box.
				PickFile(grid.Editor, Path.Combine(Path.GetTempPath(), "editor-tests-2-missing.pdf"));
				Form designForm = (Form)designer.Tool.DesignForm;
				string caption = null;
				// Drives the next form other than the designer's own window, the message box, and
				// records its caption.
				GridEditorService.DriveModal<Form>(form => {
					caption = form.Text;
					return DialogResult.OK;
				}, form => form != designForm);
				// After the error the source is cleared to null instead of keeping the old bytes.
				Assert.Null(grid.Edit(new byte[] { 1 }));
				Assert.Equal(DevExpress.XtraReports.Localization.ReportStringIdExtensions.GetString(DevExpress.XtraReports.Localization.ReportStringId.Msg_Error), caption);
			}
		}
		[Fact]
		public void ImageSourceEditorLoadsTheChosenImageAndTellsOfSvgTagsItCannotDraw() {
			string png = Path.Combine(Path.GetTempPath(), "editor-tests-2.png");
			string svg = Path.Combine(Path.GetTempPath(), "editor-tests-2.svg");
			// A 3 by 2 bitmap whose size is checked after loading.
			using(System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(3, 2))
				bitmap.Save(png, System.Drawing.Imaging.ImageFormat.Png);
			// Besides a drawable rect, the SVG holds two elements that the editor must report in
			// an information message.
			File.WriteAllText(svg, "<svg xmlns='http://www.w3.org/2000/svg' width='4' height='4'><rect width='4' height='4'/><foreignObject/><blink/></svg>");
			try {
				using(OpenDesigner designer = new OpenDesigner()) {
					XRPictureBox picture = new XRPictureBox() { Name = "picture" };
					designer.Report.Bands[0].Controls.Add(picture);
					designer.Host.Container.Add(picture, picture.Name);
					GridEditorService grid = new GridEditorService(designer, picture, "ImageSource");
					Assert.IsType<ImageSourceEditor>(grid.Editor);
					PickFile(grid.Editor, png);
					DevExpress.XtraPrinting.Drawing.ImageSource image = Assert.IsType<DevExpress.XtraPrinting.Drawing.ImageSource>(grid.Edit());
					Assert.Equal(new System.Drawing.Size(3, 2), image.Image.Size);
					PickFile(grid.Editor, svg);
					Form designForm = (Form)designer.Tool.DesignForm;
					string caption = null;
					GridEditorService.DriveModal<Form>(form => {
						caption = form.Text;
						return DialogResult.OK;
					}, form => form != designForm);
					// The SVG is still loaded despite the unsupported elements, and the message
					// box carries the information caption.
					Assert.True(Assert.IsType<DevExpress.XtraPrinting.Drawing.ImageSource>(grid.Edit(image)).HasSvgImage);
					Assert.Equal(DevExpress.XtraReports.Localization.ReportStringIdExtensions.GetString(DevExpress.XtraReports.Localization.ReportStringId.MsgInformationCaption), caption);
				}
			} finally {
				File.Delete(png);
				File.Delete(svg);
			}
		}
		[Fact]
		public void CrossTabCellInplaceEditorStartsFromTheCellsTextAndWritesTheEditOnlyOnCommit() {
			using(OpenDesigner designer = new OpenDesigner()) {
				DevExpress.XtraReports.UI.CrossTab.XRCrossTabCell cell = new DevExpress.XtraReports.UI.CrossTab.XRCrossTabCell() { Name = "cell", Text = "Total" };
				designer.Report.Bands[0].Controls.Add(cell);
				designer.Host.Container.Add(cell, cell.Name);
				// The first editor starts from the cell's text with all of it selected; closing it
				// with false discards the edit.
				InplaceCrossTabCellEditor editor = new InplaceCrossTabCellEditor(designer.Host, cell, null, true);
				TextBox box = Assert.IsType<TextBox>(editor.Control);
				Assert.Equal("Total", box.Text);
				Assert.Equal("Total", editor.SelectedText);
				editor.SelectedText = "Sum";
				editor.Close(false);
				Assert.Equal("Total", cell.Text);
				// Starting from "G": the caret sits at 1, after the initial text, so the typed
				// rest and Close(true) give "Grand total".
				editor = new InplaceCrossTabCellEditor(designer.Host, cell, "G", false);
				Assert.Equal(1, editor.SelectionStart);
				editor.SelectedText = "rand total";
				editor.Close(true);
				Assert.Equal("Grand total", cell.Text);
				// The text box of the first editor is disposed once that editor has closed.
				Assert.True(box.IsDisposed);
			}
		}
		// Shows the field-name picker the editor gives in a form, as the property grid does, and
		// picks the field shown under the given data member.
		static Action<Control> PickField(string dataMember, List<string> shown) {
			return picker => {
				using(Form host = new Form()) {
					host.Controls.Add(picker);
					host.Show();
					// The picker's tree is found by name anywhere in its control tree.
					TreeView tree = (TreeView)picker.Controls.Find("treeView", true).Single();
					shown.Clear();
					foreach(TreeNode node in tree.Nodes)
						shown.AddRange(new[] { node.Name }.Concat(node.Nodes.Cast<TreeNode>().Select(child => child.Name)));
					tree.SelectedNode = tree.Nodes.Find(dataMember, true).Single();
					// Removed before the host form is disposed, because disposing a form also
					// disposes its child controls.
					host.Controls.Remove(picker);
				}
			};
		}
		[Fact]
		public void HierarchyEditorsOfferTheFieldsOfTheReportsRowsButTheOthersFieldAndItsChildLists() {
			using(OpenDesigner designer = new OpenDesigner()) {
				AddProducts(designer);
				System.Data.DataSet dataSet = (System.Data.DataSet)designer.Report.DataSource;
				System.Data.DataTable parts = dataSet.Tables.Add("Parts");
				parts.Columns.Add("Product", typeof(string));
				// Relates Products.Name to Parts.Product, which gives Products the child list
				// ProductParts.
				dataSet.Relations.Add("ProductParts", dataSet.Tables["Products"].Columns["Name"], parts.Columns["Product"]);
				HierarchyPrintOptions options = ((DetailBand)designer.Report.Bands[0]).HierarchyPrintOptions;
				// Price is already the parent field, so the key editor must not offer it.
				options.ParentFieldName = "Price";
				List<string> shown = new List<string>();
				GridEditorService key = new GridEditorService(designer, options, "KeyFieldName");
				Assert.IsType<HierarchyPrintOptionsKeyFieldNameEditor>(key.Editor);
				key.DropDown = PickField("Products.Name", shown);
				Assert.Equal("Name", key.Edit());
				// The key editor lists only Name under Products, leaving out Price as the parent
				// field and the child list.
				Assert.Equal(new[] { "Products", "Products.Name" }, shown);
				// With Name as the key, the parent editor in turn offers only Price.
				options.KeyFieldName = "Name";
				GridEditorService parent = new GridEditorService(designer, options, "ParentFieldName");
				parent.DropDown = PickField("Products.Price", shown);
				Assert.Equal("Price", parent.Edit());
				Assert.Equal(new[] { "Products", "Products.Price" }, shown);
				GridEditorService childList = new GridEditorService(designer, options, "ChildListFieldName");
				childList.DropDown = PickField("Products.ProductParts", shown);
				// The child-list editor offers only the relation, not the columns.
				Assert.Equal("ProductParts", childList.Edit());
				Assert.Equal(new[] { "Products", "Products.ProductParts" }, shown);
			}
		}
		[Fact]
		public void CrossTabDataMemberAndFieldNameEditorsPickFromTheCrossTabsData() {
			using(OpenDesigner designer = new OpenDesigner()) {
				AddProducts(designer);
				XRCrossTab crossTab = new XRCrossTab() { Name = "crossTab", DataSource = designer.Report.DataSource };
				DevExpress.XtraReports.UI.CrossTab.CrossTabRowField rowField = new DevExpress.XtraReports.UI.CrossTab.CrossTabRowField() { FieldName = "Name" };
				crossTab.RowFields.Add(rowField);
				designer.Report.Bands[0].Controls.Add(crossTab);
				designer.Host.Container.Add(crossTab, crossTab.Name);
				GridEditorService dataMember = new GridEditorService(designer, crossTab, "DataMember");
				Assert.IsType<DataContainerDataMemberEditor>(dataMember.Editor);
				List<string> shown = new List<string>();
				dataMember.DropDown = Pick("Products", shown);
				crossTab.DataMember = (string)dataMember.Edit();
				Assert.Equal("Products", crossTab.DataMember);
				((ISelectionService)designer.Host.GetService(typeof(ISelectionService))).SetSelectedComponents(new[] { crossTab });
				GridEditorService fieldName = new GridEditorService(designer, rowField, "FieldName");
				Assert.IsType<CrossTabFieldNameEditor>(fieldName.Editor);
				fieldName.DropDown = PickField("Products.Price", shown);
				Assert.Equal("Price", fieldName.Edit());
				// Unlike the hierarchy editors, the cross-tab field editor lists both columns
				// under Products.
				Assert.Equal(new[] { "Products", "Products.Name", "Products.Price" }, shown);
			}
		}
		[Fact]
		public void ImageEditorNameEditorListsTheImageEditorsAndReturnsTheChosenOne() {
			using(OpenDesigner designer = new OpenDesigner()) {
				XRPictureBox picture = new XRPictureBox() { Name = "picture" };
				designer.Report.Bands[0].Controls.Add(picture);
				designer.Host.Container.Add(picture, picture.Name);
				picture.EditOptions.Enabled = true;
				GridEditorService grid = new GridEditorService(designer, picture.EditOptions, "EditorName");
				Assert.IsType<EditorNameImageEditor>(grid.Editor);
				grid.DropDown = control => {
					ListBox editors = control.Controls.OfType<ListBox>().Single();
					editors.SelectedIndex = 1;
					// OnPreviewKeyDown is protected, so it is called through reflection to
					// simulate Return confirming the choice at index 1.
					typeof(Control).GetMethod("OnPreviewKeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
						.Invoke(editors, new object[] { new PreviewKeyDownEventArgs(Keys.Return) });
				};
				// Starting from "Image", choosing index 1 returns "Signature".
				Assert.Equal("Signature", grid.Edit("Image"));
			}
		}
		[Fact]
		public void AdditionalRecipientsEditorAddsARecipientInItsOwnTitledDialog() {
			using(OpenDesigner designer = new OpenDesigner()) {
				DevExpress.XtraPrinting.EmailOptions email = designer.Report.ExportOptions.Email;
				GridEditorService grid = new GridEditorService(designer, email, "AdditionalRecipients");
				Assert.IsType<AdditionalRecipientsCollectionEditor>(grid.Editor);
				grid.Dialog = form => {
					Assert.Equal("Additional Recipients Collection Editor", form.Text);
					Assert.Equal(new System.Drawing.Size(650, 386), form.ClientSize);
					// Adds one recipient through the collection editor's add button.
					GridEditorService.Click(form, "addButton");
					return DialogResult.OK;
				};
				// The same collection object is returned and edited in place.
				Assert.Same(email.AdditionalRecipients, grid.Edit());
				Assert.IsType<DevExpress.XtraPrinting.Recipient>(Assert.Single(email.AdditionalRecipients));
			}
		}
		[Fact]
		public void XmlDataAndStyleSheetPathEditorsReturnThePickedFileOrKeepThePathOnCancel() {
			using(OpenDesigner designer = new OpenDesigner()) {
				GridEditorService xml = new GridEditorService(designer, designer.Report, "XmlDataPath");
				Assert.IsType<XmlFileNameEditor>(xml.Editor);
				// The picked path is never opened; the editor returns it as it is.
				PickFile(xml.Editor, "/data/shop.xml");
				Assert.Equal("/data/shop.xml", xml.Edit());
				GridEditorService styleSheet = new GridEditorService(designer, designer.Report, "StyleSheetPath");
				Assert.IsType<StyleSheetFileNameEditor>(styleSheet.Editor);
				PickFile(styleSheet.Editor, null);
				// On cancel the editor returns the path it was given.
				Assert.Equal("/styles/old.repss", styleSheet.Edit("/styles/old.repss"));
			}
		}
		[Fact]
		public void BindingFormatStringEditorIsOfferedOnlyForABoundBindingAndReturnsThePickedFormat() {
			using(OpenDesigner designer = new OpenDesigner()) {
				DataBinding binding = new DataBinding();
				GridEditorService grid = new GridEditorService(designer, binding, "FormatString");
				Assert.IsType<DataBindingFormatStringEditor>(grid.Editor);
				// With no data member the binding gives no editor (None); once it is bound, the
				// editor becomes a modal dialog.
				Assert.Equal(System.Drawing.Design.UITypeEditorEditStyle.None, grid.Editor.GetEditStyle(grid));
				binding.DataMember = "Products.Price";
				Assert.Equal(System.Drawing.Design.UITypeEditorEditStyle.Modal, grid.Editor.GetEditStyle(grid));
				grid.Dialog = form => {
					((ListBox)form.Controls.Find("formatList", true).Single()).SelectedItem = "{0:n2}";
					return DialogResult.OK;
				};
				Assert.Equal("{0:n2}", grid.Edit());
			}
		}
		[Fact]
		public void ImageFileDialogsStartOnAllImageFilesWithSvgOnlyWhereTheEditorTakesIt() {
			// InitializeDialog is private, so it is invoked through reflection on a PickedFile to
			// read the filter the editor sets.
			MethodInfo initialize = typeof(FileNameEditor).GetMethod("InitializeDialog", BindingFlags.NonPublic | BindingFlags.Instance);
			foreach(FileNameEditor editor in new FileNameEditor[] { new ImageSourceEditor(), new ImageEditor() }) {
				PickedFile dialog = new PickedFile(null);
				initialize.Invoke(editor, new object[] { dialog });
				string[] parts = dialog.Filter.Split('|');
				// Filter alternates description and pattern, and FilterIndex counts from 1, so
				// entry n has its description at (n-1)*2 and its pattern at (n-1)*2+1; index 1
				// gives parts[0] and parts[1].
				string selected = parts[(dialog.FilterIndex - 1) * 2];
				Assert.StartsWith("All image files", selected);
				// Only ImageSourceEditor's image entry includes SVG files.
				Assert.Equal(editor is ImageSourceEditor, parts[(dialog.FilterIndex - 1) * 2 + 1].Contains("*.svg"));
				// The last pair in the filter is all files.
				Assert.Equal("All files (*.*)", parts[parts.Length - 2]);
			}
		}
		// Shows the drop-down the editor gives in a form, as the property grid does, and picks the
		// entry shown under the given text.
		static Action<Control> Pick(string text, List<string> shown) {
			return control => {
				using(Form host = new Form()) {
					host.Controls.Add(control);
					host.Show();
					// The drop-down control must itself be a ListBox.
					ListBox picker = (ListBox)control;
					shown.Clear();
					shown.AddRange(picker.Items.Cast<object>().Select(item => picker.GetItemText(item)));
					// If the text is not listed, IndexOf gives -1, which leaves nothing selected.
					picker.SelectedIndex = shown.IndexOf(text);
					host.Controls.Remove(control);
				}
			};
		}
		[Fact]
		public void ReportSourceEditorCreatesThePickedReportClassAndDisposesTheOldSource() {
			using(OpenDesigner designer = new OpenDesigner()) {
				XRSubreport subreport = new XRSubreport() { Name = "subreport" };
				designer.Report.Bands[0].Controls.Add(subreport);
				designer.Host.Container.Add(subreport, subreport.Name);
				GridEditorService grid = new GridEditorService(designer, subreport, "ReportSource");
				Assert.IsType<ReportSourceEditor>(grid.Editor);
				List<string> shown = new List<string>();
				grid.DropDown = Pick(typeof(SourceReport).FullName, shown);
				SourceReport source = Assert.IsType<SourceReport>(grid.Edit());
				// The list starts with the "(none)" entry, offers SourceReport and leaves out the
				// XtraReport base class.
				Assert.Equal("(none)", shown[0]);
				Assert.Contains(typeof(SourceReport).FullName, shown);
				Assert.DoesNotContain(typeof(XtraReport).FullName, shown);
				grid.DropDown = Pick(typeof(SourceReport).FullName, shown);
				// Picking the current class again returns the same instance and leaves it
				// undisposed.
				Assert.Same(source, grid.Edit(source));
				Assert.False(source.IsDisposed);
				grid.DropDown = Pick("(none)", shown);
				// Choosing "(none)" returns null and disposes the old source.
				Assert.Null(grid.Edit(source));
				Assert.True(source.IsDisposed);
			}
		}
		static void AddProducts(OpenDesigner designer) {
			// Shop data set with a Products table of Name and Price, set as the report's data
			// source and member.
			System.Data.DataSet dataSet = new System.Data.DataSet("Shop");
			System.Data.DataTable products = dataSet.Tables.Add("Products");
			products.Columns.Add("Name", typeof(string));
			products.Columns.Add("Price", typeof(decimal));
			designer.Report.DataSource = dataSet;
			designer.Report.DataMember = "Products";
		}
		[Fact]
		public void SummaryEditorWrapsTheExpressionInTheRunningFunctionOnOkAndKeepsItOnCancel() {
			using(OpenDesigner designer = new OpenDesigner()) {
				// An existing running-summary expression, which the dialog must parse into
				// function Count and argument [Name].
				designer.Label.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "sumCount([Name])"));
				GridEditorService grid = new GridEditorService(designer, designer.Label, "Summary");
				Assert.IsType<XRSummaryUIEditor>(grid.Editor);
				grid.Dialog = form => {
					Assert.Equal(SummaryFunc.Count, Find<ComboBox>(form, "functionBox").SelectedItem);
					Assert.Equal("[Name]", Find<TextBox>(form, "argumentBox").Text);
					Find<ComboBox>(form, "runningBox").SelectedItem = SummaryRunning.Group;
					Find<ComboBox>(form, "functionBox").SelectedItem = SummaryFunc.Max;
					return DialogResult.Cancel;
				};
				grid.Edit();
				Assert.Equal("sumCount([Name])", designer.Label.ExpressionBindings.Single().Expression);
				Assert.Equal(SummaryRunning.None, designer.Label.Summary.Running);
				grid.Dialog = form => {
					Find<ComboBox>(form, "runningBox").SelectedItem = SummaryRunning.Group;
					Find<ComboBox>(form, "functionBox").SelectedItem = SummaryFunc.Max;
					Find<CheckBox>(form, "ignoreNullsBox").Checked = true;
					return DialogResult.OK;
				};
				grid.Edit();
				// OK rewrites the function prefix from sumCount to sumMax and keeps the argument.
				Assert.Equal("sumMax([Name])", designer.Label.ExpressionBindings.Single().Expression);
				Assert.Equal(SummaryRunning.Group, designer.Label.Summary.Running);
				Assert.True(designer.Label.Summary.IgnoreNullValues);
			}
		}
		[Fact]
		public void SummaryEditorAddsAnExpressionOnlyForARunningSummary() {
			using(OpenDesigner designer = new OpenDesigner()) {
				GridEditorService grid = new GridEditorService(designer, designer.Label, "Summary");
				grid.Dialog = form => {
					Find<TextBox>(form, "argumentBox").Text = "[Price]";
					return DialogResult.OK;
				};
				grid.Edit();
				// Without a running summary, an argument alone adds no expression binding.
				Assert.Empty(designer.Label.ExpressionBindings);
				grid.Dialog = form => {
					Find<TextBox>(form, "argumentBox").Text = "[Price]";
					Find<ComboBox>(form, "runningBox").SelectedItem = SummaryRunning.Report;
					return DialogResult.OK;
				};
				grid.Edit();
				ExpressionBinding text = designer.Label.ExpressionBindings.Single();
				Assert.Equal("BeforePrint", text.EventName);
				// A Report running summary adds a BeforePrint binding with the default Sum
				// function: sumSum([Price]).
				Assert.Equal("sumSum([Price])", text.Expression);
			}
		}
		[Fact]
		public void SummaryEditorRebindsTheLabelToThePickedFieldAndAnEmptyFieldUnbindsIt() {
			using(OpenDesigner designer = new OpenDesigner()) {
				AddProducts(designer);
				designer.Label.DataBindings.Add(new XRBinding("Text", null, "Products.Name"));
				((IDataBindingService)designer.Host.GetService(typeof(IDataBindingService))).ResetMode();
				GridEditorService grid = new GridEditorService(designer, designer.Label, "Summary");
				grid.Dialog = form => {
					ComboBox fields = Find<ComboBox>(form, "fieldNameEditor");
					// The field list starts with an empty entry, followed by the columns of
					// Products.
					Assert.Equal(new[] { "", "Name", "Price" }, fields.Items.Cast<string>());
					Assert.Equal("Name", fields.SelectedItem);
					fields.SelectedItem = "Price";
					Find<ComboBox>(form, "functionBox").SelectedItem = SummaryFunc.Avg;
					Find<TextBox>(form, "formatBox").Text = "{0:c}";
					return DialogResult.OK;
				};
				grid.Edit();
				XRBinding binding = designer.Label.DataBindings.Single();
				// The legacy binding is retargeted to the picked column, and no expression binding
				// is added.
				Assert.Equal("Products.Price", binding.DataMember);
				Assert.Equal("Text", binding.PropertyName);
				Assert.Equal(SummaryFunc.Avg, designer.Label.Summary.Func);
				Assert.Equal("{0:c}", designer.Label.Summary.FormatString);
				Assert.Empty(designer.Label.ExpressionBindings);
				grid.Dialog = form => {
					// Picking the empty entry removes the field binding.
					Find<ComboBox>(form, "fieldNameEditor").SelectedItem = "";
					return DialogResult.OK;
				};
				grid.Edit();
				Assert.Empty(designer.Label.DataBindings);
			}
		}
	}
	/// <summary>
	/// Report class that the report-source editor finds; IsDisposed lets a test see the editor
	/// dispose a replaced source.
	/// </summary>
	public class SourceReport : XtraReport {
		public bool IsDisposed { get; private set; }
		protected override void Dispose(bool disposing) {
			IsDisposed = true;
			base.Dispose(disposing);
		}
	}
}
