/*
 * Base of the designers of a report's components: keeps the designer host the component is
 * sited in.
 */
using System.ComponentModel;
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.Design {
	public class XRComponentDesigner : ComponentDesigner {
		protected IDesignerHost fDesignerHost;
		public override void Initialize(IComponent component) {
			base.Initialize(component);
			fDesignerHost = GetService(typeof(IDesignerHost)) as IDesignerHost;
		}
	}
}
