/*
 * Destroys the given components through the designer host, skipping any marked as inherited, so
 * only components declared at this level are removed.
 */
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	internal static class ControlDestroyer {
		public static void Destroy(ICollection controls, IDesignerHost designerHost) {
			// Snapshot first, since destroying components can change the collection being
			// enumerated.
			ArrayList list = new ArrayList(controls);
			foreach(IComponent component in list) {
				if(CanDestroyComponent(component))
					designerHost.DestroyComponent(component);
			}
		}
		static bool CanDestroyComponent(IComponent component) {
			InheritanceAttribute attr = (InheritanceAttribute)TypeDescriptor.GetAttributes(component)[typeof(InheritanceAttribute)];
			return attr == null || attr.InheritanceLevel == InheritanceLevel.NotInherited;
		}
	}
}
