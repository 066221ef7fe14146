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
	}
}
