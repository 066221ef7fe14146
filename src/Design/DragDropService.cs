/*
 * Hands the design view the handler for what is dragged over it: report controls dragged from
 * the view itself, or fields dragged from the field list, whose handler the field list's drag-drop
 * service gives, or a component dragged from the Report Explorer, whose handler the explorer's
 * drag-drop service gives, or a gallery item, whose handler the gallery's drag-drop service
 * gives, or a toolbox item, whose control is created at the drop point
 * and whose other component is added to the report,
 * or data or a file that a control can be made of, or any other file, a report layout that the
 * report takes.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	public class DragDropService : IDragDropService {
		const string ReportExplorerDataFormat = "XR_ReportExplorerData";
		readonly IDesignerHost host;
		public DragDropService(IDesignerHost host) {
			this.host = host;
		}
		public IDragHandler GetDragHandler(IDataObject data) {
			if(data == null)
				return null;
			if(data.GetDataPresent(typeof(DragDataObject)))
				return new ControlDragHandler(host);
			if(data.GetDataPresent(FieldDragHandler.DragType)) {
				IFieldListDragDropService fieldListService = host.GetService(typeof(IFieldListDragDropService)) as IFieldListDragDropService;
				return fieldListService != null ? fieldListService.GetDragHandler() : null;
			}
			if(data.GetDataPresent(ReportExplorerDataFormat)) {
				IReportExplorerDragDropService service = host.GetService(typeof(IReportExplorerDragDropService)) as IReportExplorerDragDropService;
				IComponent component = data.GetData(ReportExplorerDataFormat) as IComponent;
				return service != null && component != null ? service.GetDragHandler(component) : null;
			}
			DevExpress.XtraReports.ReportGallery.GalleryItem galleryItem;
			if(data.TryGetGalleryItem(out galleryItem)) {
				IReportGalleryDragDropService service = host.GetService(typeof(IReportGalleryDragDropService)) as IReportGalleryDragDropService;
				return service != null ? service.GetDragHandler(galleryItem) : null;
			}
			System.Drawing.Design.ToolboxItem item = data.GetToolboxItem(host);
			if(item != null) {
				System.Type type = DevExpress.XtraReports.UserDesigner.Native.XRToolboxService.GetComponentType(item);
				if(typeof(XRControl).IsAssignableFrom(type) || typeof(Control).IsAssignableFrom(type))
					return new TbxItemDragHandler(host);
				return new TbxComponentDragHandler(host, item);
			}
			XRControl control;
			if(new ClipboardHelper().TryCreateControl(data, out control))
				return new FileControlDragHandler(host);
			string path;
			if(data.TryGetDropFilePath(out path))
				return new FileDragHandler(host);
			return null;
		}
	}
}
