/*
 * Turns a dragged report-gallery item of kind "Control" into report controls and places them where
 * it is dropped. CreateControls builds the controls from the drag data. AddControlsOnDrop places
 * the Controls collection through ControlDropHelper and then selects it in the designer.
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraReports.Extensions;
using DevExpress.XtraReports.ReportGallery;
using DevExpress.XtraReports.UI;
namespace DevExpress.XtraReports.Design.ReportGallery {
	class GalleryControlDragHandler : TbxItemDragHandlerBase {
		public GalleryControlDragHandler(IDesignerHost host)
			: base(host) {
		}
		protected override XRControl[] CreateControls(IDataObject data) {
			GalleryItem item;
			// Only gallery items of kind "Control" that the gallery extension can turn into a
			// component produce controls.
			if(data.TryGetGalleryItem(out item) && item.ItemKind == "Control" && ReportGalleryExtension.Instance.TryCreateComponent(item, out object obj)) {
				// The created component is treated as a sequence, and any element that is not an
				// XRControl is dropped.
				var controls = (obj as IEnumerable).OfType<XRControl>().ToArray();
				// Only sizes are snapped here; positions are set later, when the controls are
				// dropped.
				if(SnapToGrid) {
					foreach(XRControl control in controls) {
						control.SizeF = GetSnappedToGridSize(control.SizeF);
					}
				}
				ControlsHelper.ClearInappropriateBindings(controls, Host);
				return controls;
			}
			// Data that does not carry a gallery item, other item kinds and failed creation all
			// give null.
			return null;
		}
		protected override void AddControlsOnDrop(XRControl container, PointF basePoint, RectangleF[] relRects) {
			var dropHelper = new ControlDropHelper(Host, Controls);
			dropHelper.DropControls(container, basePoint, relRects, false);
			ReportDesigner.SelectComponents(Controls);
		}
	}
}
