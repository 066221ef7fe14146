/*
 * Stand-in for the reporting engine's report control: whether a control of a type can be put
 * into it. A plain control holds no other controls.
 */
using System;

namespace DevExpress.XtraReports.UI {
	public partial class XRControl {
		public virtual bool CanAddControl(Type controlType, XRControl control) {
			return false;
		}
	}
}
