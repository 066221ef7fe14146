using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting.Shape.Native;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.UI;
using Xunit;

namespace Tests {
	public class PickerEditorTests {
		static T Add<T>(OpenDesigner designer, T control, string name) where T : XRControl {
			designer.Report.Bands[0].Controls.Add(control);
			designer.Host.Container.Add(control, name);
			return control;
		}
		static T Single<T>(Control owner) where T : Control {
			return owner.Controls.OfType<T>().Single();
		}
		// Sets the edited value the way the property grid does after the editor returns.
		static object EditAndSet(GridEditorService grid) {
			object value = grid.Edit();
			grid.PropertyDescriptor.SetValue(grid.Instance, value);
			return value;
		}

		// Picks an entry of a drop-down list shown in a form, as a user's click does.
		static void Pick(ListBox list, string item) {
			using(Form host = new Form()) {
				host.Controls.Add(list);
				host.Show();
				list.SelectedItem = item;
				host.Controls.Remove(list);
			}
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
					Assert.Equal(ShapeId.Ellipse, list.Items[list.SelectedIndex].Value);
					list.SelectedIndex = Array.IndexOf(ShapeFactory.ShapeNamesIds, ShapeId.Star);
				};
				EditAndSet(grid);
				Assert.Equal(ShapeId.Star, shape.Shape.ShapeId);

				var before = shape.Shape;
				grid.DropDown = control => { };
				Assert.Same(before, EditAndSet(grid));
			}
		}

		[Fact]
		public void ScriptEditorAddsANewHandlerToTheScriptsAndListsItForAnotherControl() {
			using(OpenDesigner designer = new OpenDesigner()) {
				GridEditorService grid = new GridEditorService(designer, designer.Label.Scripts, "OnBeforePrint");
				Assert.IsType<ScriptEditor>(grid.Editor);
				grid.DropDown = control => Pick((ListBox)control, "(New)");
				Assert.Equal("label_BeforePrint", EditAndSet(grid));
				Assert.Equal("label_BeforePrint", designer.Label.Scripts.OnBeforePrint);
				Assert.Contains("private void label_BeforePrint(object sender, System.EventArgs e) {", designer.Report.ScriptsSource);
				Assert.Equal(TabIndices.Scripts, designer.Panel.GetService<ReportTabControl>().SelectedIndex);

				XRLabel other = Add(designer, new XRLabel(), "label2");
				GridEditorService otherGrid = new GridEditorService(designer, other.Scripts, "OnBeforePrint");
				otherGrid.DropDown = control => {
					Assert.Equal(new[] { "(New)", "label_BeforePrint" }, ((ListBox)control).Items.Cast<string>());
					Pick((ListBox)control, "label_BeforePrint");
				};
				EditAndSet(otherGrid);
				Assert.Equal("label_BeforePrint", other.Scripts.OnBeforePrint);
			}
		}
	}
}
