/*
 * Base of the designers of a report's components: announces a change of a component's child
 * collection to the designer host, around the change.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	public partial class XRComponentDesigner : XRComponentDesignerBase {
		public void OnCollectionChanging(XRControl control) {
			XRControlDesignerBase.RaiseCollectionChanging(control, (IComponentChangeService)GetService(typeof(IComponentChangeService)));
		}
		public void OnCollectionChanged(XRControl control) {
			XRControlDesignerBase.RaiseCollectionChanged(control, (IComponentChangeService)GetService(typeof(IComponentChangeService)));
		}
	}
}
