/*
 * Hands the design view the handler for what is dragged over it: report controls dragged from
 * the view itself.
 */
using System.ComponentModel.Design;
using System.Windows.Forms;

namespace DevExpress.XtraReports.Design {
	public class DragDropService : IDragDropService {
		readonly IDesignerHost host;
		public DragDropService(IDesignerHost host) {
			this.host = host;
		}
		public IDragHandler GetDragHandler(IDataObject data) {
			if(data == null)
				return null;
			if(data.GetDataPresent(typeof(DragDataObject)))
				return new ControlDragHandler(host);
			return null;
		}
	}
}
