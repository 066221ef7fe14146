/*
 * Takes a component out of the report being designed: the host destroys it, so it leaves its
 * container and whatever collection of the report holds it.
 */
using System.ComponentModel;
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.Design {
	public static partial class DesignToolHelper {
		public static void RemoveFromContainer(IDesignerHost host, IComponent component) {
			if(component.Site != null && component.Site.Container == host.Container)
				host.DestroyComponent(component);
		}
	}
}
