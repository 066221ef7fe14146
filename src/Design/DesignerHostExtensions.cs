/*
 * Puts components on the designer surface and takes them off it: adding sites the component in
 * the host's container under the given name, removing unsites it.
 */
using System.ComponentModel;
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.Design {
	static class DesignerHostExtensions {
		public static void AddToContainer(this IDesignerHost host, IComponent component, string name) {
			if(component.Site == null)
				host.Container.Add(component, name);
		}
		public static void RemoveFromContainer(this IDesignerHost host, IComponent component) {
			if(component.Site != null)
				host.Container.Remove(component);
		}
	}
}
