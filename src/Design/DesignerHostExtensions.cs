/*
 * Adds a component to the designer host's container under a name and, when asked, lets the
 * component's designer set up a newly created component's defaults.
 */
using System.ComponentModel;
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.Design {
	public static partial class DesignerHostExtensions {
		public static void AddToContainer(this IDesignerHost host, IComponent component, string name) {
			host.AddToContainer(component, name, true);
		}
		public static void AddToContainer(this IDesignerHost host, IComponent component, string name, bool initializeNewComponent) {
			host.Container.Add(component, name);
			if(initializeNewComponent && host.GetDesigner(component) is ComponentDesigner designer)
				designer.InitializeNewComponent(null);
		}
	}
}
