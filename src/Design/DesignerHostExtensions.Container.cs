/*
 * Takes a component out of the host's container, as DesignToolHelper does.
 */
using System.ComponentModel;
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.Design {
	public static partial class DesignerHostExtensions {
		public static void RemoveFromContainer(this IDesignerHost host, IComponent component) {
			DesignToolHelper.RemoveFromContainer(host, component);
		}
	}
}
