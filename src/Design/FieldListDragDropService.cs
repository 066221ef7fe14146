/*
 * Serves the field list: every GetDragHandler call returns a new FieldDragHandler bound to the
 * stored designer host.
 */
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.Design {
	public class FieldListDragDropService : IFieldListDragDropService {
		IDesignerHost designerHost;
		public FieldListDragDropService(IDesignerHost designerHost) {
			this.designerHost = designerHost;
		}
		public IDragHandler GetDragHandler() {
			return new FieldDragHandler(designerHost);
		}
	}
}
