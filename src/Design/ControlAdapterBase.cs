/*
 * Base of the objects that work on one report control in the design view: the control, its
 * designer and the services they look up.
 */
using System;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	public class ControlAdapterBase {
		public ControlAdapterBase(XRControl xrControl, IServiceProvider servProvider) {
			XRControl = xrControl;
			ServiceProvider = servProvider;
		}
		public XRControl XRControl { get; }
		protected IServiceProvider ServiceProvider { get; }
		protected XRControlDesignerBase Designer {
			get {
				System.ComponentModel.Design.IDesignerHost host = GetService(typeof(System.ComponentModel.Design.IDesignerHost)) as System.ComponentModel.Design.IDesignerHost;
				return host?.GetDesigner(XRControl) as XRControlDesignerBase;
			}
		}
		protected IBandViewInfoService BandViewSvc { get { return GetService(typeof(IBandViewInfoService)) as IBandViewInfoService; } }
		protected object GetService(Type serviceType) {
			return ServiceProvider.GetService(serviceType);
		}
	}
}
