/*
 * Tests report designer type editors (shape, script handler, image collection and running summary)
 * by acting as the user on the drop-down or dialog each one shows. Each test opens a designer and
 * builds a GridEditorService for one property. It sets the DropDown or Dialog callback to pick or
 * click in the control it receives, then calls Edit and checks the report. The image tests swap in
 * PickedImageSourceEditor through a TypeDescriptor attribute and remove it in finally. They share
 * its static Path, so each image test sets Path before editing.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.IO;
using System.Reflection;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting.Drawing;
using DevExpress.XtraPrinting.Shape.Native;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.UI;
using Xunit;

namespace Tests {
	public class PickerEditorTests {
		/// <summary>
		/// Adds the control to the first band so it is part of the report, and to the host
		/// container under the given name so it is sited in the designer.
		/// </summary>
		static T Add<T>(OpenDesigner designer, T control, string name) where T : XRControl {
			designer.Report.Bands[0].Controls.Add(control);
			designer.Host.Container.Add(control, name);
			return control;
		}
		/// <summary>
		/// LINQ Single throws unless exactly one direct child has type T.
		/// </summary>
		static T Single<T>(Control owner) where T : Control {
			return owner.Controls.OfType<T>().Single();
		}
		// Sets the edited value the way the property grid does after the editor returns.
		static object EditAndSet(GridEditorService grid) {
			object value = grid.Edit();
			// Edit only returns the new value. Without this write through the descriptor, the
			// instance keeps its old value and checks such as the one on shape.Shape fail.
			grid.PropertyDescriptor.SetValue(grid.Instance, value);
			return value;
		}

		// Picks an entry of a drop-down list shown in a form, as a user's click does.
		static void Pick(ListBox list, string item) {
			using(Form host = new Form()) {
				host.Controls.Add(list);
				host.Show();
				list.SelectedItem = item;
				// Removing the list before the using block ends keeps the form's Dispose from
				// disposing the caller's list along with its own children.
				host.Controls.Remove(list);
			}
		}
		// The image source editor with its file dialog answered by the given path, as a user's pick.
		sealed class PickedImageSourceEditor : ImageSourceEditor, DevExpress.Utils.CommonDialogs.IOpenFileDialog {
			/// <summary>
			/// Static because the editor is created through its EditorAttribute, not by the test. A
			/// null Path makes ShowDialog answer Cancel.
			/// </summary>
			public static string Path;
			public PickedImageSourceEditor() {
				// Writes this object into FileNameEditor's private openFileDialog field, so the
				// editor's file pick calls the ShowDialog below. If the field name is not found,
				// GetField returns null and this line throws.
				typeof(FileNameEditor).GetField("openFileDialog", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(this, this);
			}
			public string Filter { get; set; }
			public int FilterIndex { get; set; }
			public string FileName { get; set; }
			public DevExpress.Utils.CommonDialogs.Internal.DialogResult ShowDialog() {
				FileName = Path;
				return Path != null ? DevExpress.Utils.CommonDialogs.Internal.DialogResult.OK : DevExpress.Utils.CommonDialogs.Internal.DialogResult.Cancel;
			}
			public DevExpress.Utils.CommonDialogs.Internal.DialogResult ShowDialog(IWin32Window owner) {
				return ShowDialog();
			}
			public void Dispose() {
			}
		}
		/// <summary>
		/// Yields the control first, then each child's whole subtree depth-first, so controls
		/// nested at any depth can be found by type.
		/// </summary>
		static System.Collections.Generic.IEnumerable<Control> AllControls(Control control) {
			return new[] { control }.Concat(control.Controls.Cast<Control>().SelectMany(AllControls));
		}
		[Fact]
		public void ShapeEditorPicksAShapeByItsNameAndKeepsTheShapeWhenTheSameIdIsPicked() {
			using(OpenDesigner designer = new OpenDesigner()) {
				XRShape shape = Add(designer, new XRShape(), "shape");
				GridEditorService grid = new GridEditorService(designer, shape, "Shape");
				Assert.IsType<RotatedShapeEditor>(grid.Editor);
				Assert.Equal(UITypeEditorEditStyle.DropDown, grid.Editor.GetEditStyle(grid));
				grid.DropDown = control => {
					ImageListBoxControl list = Single<ImageListBoxControl>(control);
					Assert.Equal(ShapeFactory.ShapeNamesIds.Length, list.ItemCount);
					// The list opens on Ellipse as the current shape.
					Assert.Equal(ShapeId.Ellipse, list.Items[list.SelectedIndex].Value);
					// The index comes from ShapeNamesIds, which assumes the list is in that
					// array's order.
					list.SelectedIndex = Array.IndexOf(ShapeFactory.ShapeNamesIds, ShapeId.Star);
				};
				EditAndSet(grid);
				Assert.Equal(ShapeId.Star, shape.Shape.ShapeId);

				var before = shape.Shape;
				grid.DropDown = control => { };
				// The selection is left on Star, so the editor returns the existing shape object
				// rather than a new one.
				Assert.Same(before, EditAndSet(grid));
			}
		}

		[Fact]
		public void ScriptEditorAddsANewHandlerToTheScriptsAndListsItForAnotherControl() {
			using(OpenDesigner designer = new OpenDesigner()) {
				GridEditorService grid = new GridEditorService(designer, designer.Label.Scripts, "OnBeforePrint");
				Assert.IsType<ScriptEditor>(grid.Editor);
				grid.DropDown = control => Pick((ListBox)control, "(New)");
				// The new handler's name joins the control name and the event name without its
				// "On" prefix: label and BeforePrint.
				Assert.Equal("label_BeforePrint", EditAndSet(grid));
				Assert.Equal("label_BeforePrint", designer.Label.Scripts.OnBeforePrint);
				Assert.Contains("private void label_BeforePrint(object sender, System.EventArgs e) {", designer.Report.ScriptsSource);
				// Creating a handler also switches the designer to the Scripts tab.
				Assert.Equal(TabIndices.Scripts, designer.Panel.GetService<ReportTabControl>().SelectedIndex);

				XRLabel other = Add(designer, new XRLabel(), "label2");
				GridEditorService otherGrid = new GridEditorService(designer, other.Scripts, "OnBeforePrint");
				otherGrid.DropDown = control => {
					// The other label is offered the existing handler after "(New)".
					Assert.Equal(new[] { "(New)", "label_BeforePrint" }, ((ListBox)control).Items.Cast<string>());
					Pick((ListBox)control, "label_BeforePrint");
				};
				EditAndSet(otherGrid);
				Assert.Equal("label_BeforePrint", other.Scripts.OnBeforePrint);
			}
		}

		[Fact]
		public void ImageItemsEditorAddsPickedImagesUnderNewIdsAndPreviewsTheSelectedOne() {
			// Writes a real 4x3 PNG so the editor loads an actual file. The finally block deletes
			// it.
			string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "picker-editor-tests.png");
			using(Bitmap bitmap = new Bitmap(4, 3))
				bitmap.Save(path, System.Drawing.Imaging.ImageFormat.Png);
			PickedImageSourceEditor.Path = path;
			// TypeDescriptor is process-wide, so this editor override must be removed in finally
			// or it stays in effect for later tests.
			TypeDescriptionProvider editorProvider = TypeDescriptor.AddAttributes(typeof(ImageSource), new EditorAttribute(typeof(PickedImageSourceEditor), typeof(UITypeEditor)));
			try {
				using(OpenDesigner designer = new OpenDesigner()) {
					GridEditorService grid = new GridEditorService(designer, designer.Report, "ImageResources");
					Assert.IsType<ImageItemCollectionEditor>(grid.Editor);
					grid.Dialog = form => {
						GridEditorService.Click(form, "addButton");
						// Two adds produce imageItem1 and imageItem2. The preview shows the
						// selected image at its 4x3 size.
						GridEditorService.Click(form, "addButton");
						PictureEdit preview = AllControls(form).OfType<PictureEdit>().Single();
						Assert.Equal(new Size(4, 3), ((Image)preview.EditValue).Size);
						Assert.Equal(new[] { "imageItem1", "imageItem2" }, ((ListBox)form.Controls.Find("itemList", true).Single()).Items.Cast<string>());
						return DialogResult.OK;
					};
					// Items are added in place, so Edit returns the report's own collection.
					Assert.Same(designer.Report.ImageResources, grid.Edit());
					Assert.Equal(new[] { "imageItem1", "imageItem2" }, designer.Report.ImageResources.Select(item => item.Id));
					Assert.Equal(new Size(4, 3), designer.Report.ImageResources[1].ImageSource.Image.Size);
				}
			} finally {
				TypeDescriptor.RemoveProvider(editorProvider, typeof(ImageSource));
				File.Delete(path);
			}
		}

		[Fact]
		public void ANewScriptHandlerForAnEventThatHasOneGetsAnUnusedName() {
			using(OpenDesigner designer = new OpenDesigner()) {
				GridEditorService grid = new GridEditorService(designer, designer.Label.Scripts, "OnBeforePrint");
				grid.DropDown = control => Pick((ListBox)control, "(New)");
				EditAndSet(grid);
				// Because label_BeforePrint already exists, the second "(New)" gets the suffix 1.
				// The first method stays in the source.
				Assert.Equal("label_BeforePrint1", EditAndSet(grid));
				Assert.Contains("private void label_BeforePrint1(object sender, System.EventArgs e) {", designer.Report.ScriptsSource);
				Assert.Contains("private void label_BeforePrint(object sender, System.EventArgs e) {", designer.Report.ScriptsSource);
			}
		}
		[Fact]
		public void ImageItemsEditorAddsNoItemWhenTheFilePickIsCancelled() {
			PickedImageSourceEditor.Path = null;
			TypeDescriptionProvider editorProvider = TypeDescriptor.AddAttributes(typeof(ImageSource), new EditorAttribute(typeof(PickedImageSourceEditor), typeof(UITypeEditor)));
			try {
				using(OpenDesigner designer = new OpenDesigner()) {
					GridEditorService grid = new GridEditorService(designer, designer.Report, "ImageResources");
					grid.Dialog = form => {
						GridEditorService.Click(form, "addButton");
						// With the file pick cancelled, pressing add leaves the list empty.
						Assert.Empty(((ListBox)form.Controls.Find("itemList", true).Single()).Items);
						return DialogResult.OK;
					};
					grid.Edit();
					Assert.Empty(designer.Report.ImageResources);
				}
			} finally {
				TypeDescriptor.RemoveProvider(editorProvider, typeof(ImageSource));
			}
		}
		[Fact]
		public void RunningSummaryDropDownOfTheLabelsSmartTagWrapsTheTextExpressionAndUnwrapsItForNone() {
			using(OpenDesigner designer = new OpenDesigner()) {
				designer.Label.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[Price]"));
				DesignerActionList list = ((ComponentDesigner)designer.Host.GetDesigner(designer.Label)).ActionLists.OfType<XRLabelDesignerActionList1>().Single();
				// The smart tag's Summary property names its drop-down editor in an
				// AdditionalEditorAttribute. Activator needs that editor to have a parameterless
				// constructor.
				AdditionalEditorAttribute additional = TypeDescriptor.GetProperties(list)["Summary"].Attributes.OfType<AdditionalEditorAttribute>().Single();
				UITypeEditor editor = (UITypeEditor)Activator.CreateInstance(additional.EditorType);
				GridEditorService grid = new GridEditorService(designer, designer.Label, "Summary");
				grid.DropDown = control => Pick((ListBox)control, "Report");
				// The grid serves as both the type descriptor context and the service provider.
				editor.EditValue(grid, grid, designer.Label.Summary);
				Assert.Equal(SummaryRunning.Report, designer.Label.Summary.Running);
				// Choosing Report wraps the existing expression, turning [Price] into
				// sumSum([Price]).
				Assert.Equal("sumSum([Price])", designer.Label.ExpressionBindings["BeforePrint", "Text"].Expression);
				grid.DropDown = control => Pick((ListBox)control, "None");
				editor.EditValue(grid, grid, designer.Label.Summary);
				// Choosing None restores the unwrapped expression.
				Assert.Equal("[Price]", designer.Label.ExpressionBindings["BeforePrint", "Text"].Expression);
			}
		}
	}
}
