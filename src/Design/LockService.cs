/*
 * Tells whether components may be deleted: not while the report shows a translation, and never
 * those inherited from a base report. One instance serves each designer host.
 */
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.Design {
	public partial class LockService {
		readonly IDesignerHost host;
		public static LockService GetInstance(IDesignerHost host) {
			LockService service = host.GetService(typeof(LockService)) as LockService;
			if(service == null) {
				service = new LockService(host);
				host.AddService(typeof(LockService), service);
			}
			return service;
		}
		LockService(IDesignerHost host) {
			this.host = host;
		}
		public bool CanDeleteComponents(IEnumerable components) {
			ILocalizationService localizationService = host.GetService(typeof(ILocalizationService)) as ILocalizationService;
			if(localizationService != null && localizationService.RestrictsEditing)
				return false;
			foreach(IComponent component in components) {
				InheritanceAttribute attribute = (InheritanceAttribute)TypeDescriptor.GetAttributes(component)[typeof(InheritanceAttribute)];
				if(attribute != null && attribute.InheritanceLevel != InheritanceLevel.NotInherited)
					return false;
			}
			return true;
		}
	}
}
