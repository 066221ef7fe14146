/*
 * Stand-in for the reporting engine's panel: the designer the host gives it, and the controls it
 * takes.
 */
using System;
using System.ComponentModel;

namespace DevExpress.XtraReports.UI {
	[Designer("DevExpress.XtraReports.Design.XRPanelDesigner, Designer")]
	public partial class XRPanel {
		public override bool CanAddControl(Type controlType, XRControl control) {
			return typeof(XRControl).IsAssignableFrom(controlType) && !typeof(Band).IsAssignableFrom(controlType);
		}
	}
}
