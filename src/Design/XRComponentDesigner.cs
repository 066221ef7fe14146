/*
 * Base of the designers of a report's components: keeps the designer host the component is sited
 * in, and announces a change of a component's child collection to it, around the change.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	public partial class XRComponentDesigner : ComponentDesigner {
		protected IDesignerHost fDesignerHost;
		public override void Initialize(IComponent component) {
			base.Initialize(component);
			fDesignerHost = GetService(typeof(IDesignerHost)) as IDesignerHost;
		}
		public void OnCollectionChanging(XRControl control) {
			XRControlDesignerBase.RaiseCollectionChanging(control, (IComponentChangeService)GetService(typeof(IComponentChangeService)));
		}
		public void OnCollectionChanged(XRControl control) {
			XRControlDesignerBase.RaiseCollectionChanged(control, (IComponentChangeService)GetService(typeof(IComponentChangeService)));
		}
	}
}
