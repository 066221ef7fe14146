/*
 * Designer of a report control: the component designer of a control placed on the designer
 * surface, with the designer host it was made in.
 */
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.Design {
	public class XRControlDesigner : XRComponentDesignerBase {
		protected IDesignerHost DesignerHost { get { return fDesignerHost; } }
	}
}
