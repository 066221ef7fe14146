using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Linq;
using DevExpress.Sparkline;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.Gallery;
using DevExpress.XtraCharts;
using DevExpress.XtraGauges.Core.Customization;
using DevExpress.XtraGauges.Core.Model;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.BarCode.Native;
using DevExpress.XtraPrinting.Shape.Native;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using DevExpress.XtraReports.UserDesigner.Native;
using Xunit;

namespace Tests {
	public class ShellTests2 {
		static T AddControl<T>(OpenDesigner designer, T control, string name) where T : XRControl {
			control.Name = name;
			designer.Label.Parent.Controls.Add(control);
			return control;
		}
		static void Select(OpenDesigner designer, params object[] components) {
			designer.Panel.GetService<ISelectionService>().SetSelectedComponents(components);
		}
		static object[] CheckedTags(IEnumerable<GalleryItem> items) {
			return items.Where(item => item.Checked).Select(item => item.Tag).ToArray();
		}
		static GalleryItem ItemOf(IEnumerable<GalleryItem> items, object tag) {
			return items.Single(item => Equals(item.Tag, tag));
		}
		[Fact]
		public void RibbonItemLogicsMirrorTheSelectionAndSetTheChosenValues() {
			using(OpenDesigner designer = new OpenDesigner()) {
				XRShape shape = AddControl(designer, new XRShape(), "shape");
				XRCharacterComb comb = AddControl(designer, new XRCharacterComb() { CellWidth = 30 }, "comb");
				RibbonControl ribbon = new RibbonControl();
				CommandGalleryBarItem shapeGallery = new CommandGalleryBarItem(ReportCommand.ShapeType);
				CommandBarEditItem cellWidth = new CommandBarEditItem(ReportCommand.CharacterCombCellWidth);
				CommandBarItem orientation = new CommandBarItem(ReportCommand.PageOrientation);
				ribbon.Items.AddRange(new BarItem[] { shapeGallery, cellWidth, orientation });
				using(XRDesignRibbonController controller = new XRDesignRibbonController() { RibbonControl = ribbon }) {
					controller.XRDesignPanel = designer.Panel;
					designer.Panel.OpenReport(designer.Report);
					List<GalleryItem> shapes = shapeGallery.Gallery.Groups[0].Items;
					Assert.Equal(ShapeFactory.ShapeNamesIds.Count(), shapes.Count);
					Select(designer, shape);
					Assert.Equal(new object[] { ShapeId.Ellipse }, CheckedTags(shapes));
					shapeGallery.Gallery.PerformItemClick(ItemOf(shapes, ShapeId.Rectangle));
					Assert.Equal(ShapeId.Rectangle, shape.Shape.ShapeId);
					Assert.Equal(new object[] { ShapeId.Rectangle }, CheckedTags(shapes));
					Select(designer, comb);
					Assert.Empty(CheckedTags(shapes));
					Assert.Equal(30f, cellWidth.EditValue);
					cellWidth.EditValue = 40f;
					Assert.Equal(40f, comb.CellWidth);
					bool landscape = designer.Report.Landscape;
					orientation.PerformClick();
					Assert.Equal(landscape, designer.Report.Landscape);
				}
				ribbon.Dispose();
			}
		}
	}
}
