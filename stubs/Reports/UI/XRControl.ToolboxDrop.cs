/*
 * Stand-in for the reporting engine's check of which controls a control takes as children: a band
 * takes any control that is not a band, other controls take none.
 */
using System;

namespace DevExpress.XtraReports.UI {
	public partial class XRControl {
		public virtual bool CanAddControl(Type controlType, XRControl control) {
			return this is Band && !(this is XtraReportBase) && typeof(XRControl).IsAssignableFrom(controlType) && !typeof(Band).IsAssignableFrom(controlType);
		}
	}
}
