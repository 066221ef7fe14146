using System;

namespace DevExpress.XtraReports.Design {
	public partial class XRControlDesignerBase {
		public virtual bool CanAddControl(Type controlType) {
			return XRControl.CanAddControl(controlType, null);
		}
	}
}
