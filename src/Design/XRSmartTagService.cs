/*
 * The designer's smart-tag service: after a smart-tag item changed what the other items of a
 * control's smart tag show, UpdateForm refreshes that smart tag (and shows it, when asked).
 */
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.Design {
	public class XRSmartTagService {
		readonly IDesignerHost host;
		public XRSmartTagService(IDesignerHost host) {
			this.host = host;
		}
		public void UpdateForm(ComponentDesigner designer, bool show) {
			DesignerActionUIService uiService = (DesignerActionUIService)host.GetService(typeof(DesignerActionUIService));
			if(uiService == null)
				return;
			uiService.Refresh(designer.Component);
			if(show)
				uiService.ShowUI(designer.Component);
		}
	}
}
