/*
 * Base of the designer behaviours: one instance serves all designers of a kind, pointed at the
 * designer it works for before each use; it reaches that designer's control and the design view's
 * services, and by default adorns nothing and leaves a new control's bounds as they are.
 */
using System;
using System.ComponentModel.Design;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design.Behaviours {
	public partial class DesignerBehaviour : IDesignerBehaviour {
		public DesignerBehaviour(IServiceProvider servProvider) {
			ServiceProvider = servProvider;
		}
		protected IServiceProvider ServiceProvider { get; }
		protected XRControlDesigner Designer { get; private set; }
		protected XRControl XRControl { get { return Designer?.XRControl; } }
		protected IBandViewInfoService BandViewSvc { get { return ServiceProvider.GetService(typeof(IBandViewInfoService)) as IBandViewInfoService; } }
		protected ZoomService ZoomService { get { return ZoomService.GetInstance(ServiceProvider); } }
		protected XtraReport RootReport { get { return (ServiceProvider.GetService(typeof(IDesignerHost)) as IDesignerHost)?.RootComponent as XtraReport; } }
		protected bool ShouldSnapBounds { get { return RootReport != null && (RootReport.SnappingMode & SnappingMode.SnapToGrid) != 0 && Snapping.SnappingHelper.IsSnappingAllowed; } }
		public void SetCurrentDesigner(XRControlDesigner designer) {
			Designer = designer;
		}
		public virtual void AdornControl(ControlDrawEventArgs e) {
		}
		public virtual void SetDefaultComponentBounds() {
		}
		public virtual void ProcessGrabHandle() {
		}
	}
}
