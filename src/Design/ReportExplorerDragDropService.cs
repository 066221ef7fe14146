/*
 * Picks a drag handler for an item dragged from the report explorer based on the kind of component
 * it holds. It checks for data components, then controls, then formatting components; the first
 * match wins, and anything else gets null.
 */
using System.ComponentModel.Design;
using System.ComponentModel;
using DevExpress.XtraReports.Design.DragDrop;
using DevExpress.XtraReports.Design.Commands;

namespace DevExpress.XtraReports.Design {
	public class ReportExplorerDragDropService : IReportExplorerDragDropService {
		IDesignerHost designerHost;
		public ReportExplorerDragDropService(IDesignerHost designerHost) {
			this.designerHost = designerHost;
		}
		public IDragHandler GetDragHandler(IComponent component) {
			if(XRDataFormats.IsDataComponentData(component))
				return new DataComponentDragHandler(designerHost);
			else
				if(XRDataFormats.IsXRControlData(component))
				return new PureControlDragHandler(designerHost);
			else
				if(XRDataFormats.IsFormattingComponentData(component))
				return new FormattingComponentDragHandler(designerHost);
			else
				return null;
		}
	}
}
