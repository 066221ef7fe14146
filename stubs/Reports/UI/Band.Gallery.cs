/*
 * Stand-in for the reporting engine's band: it holds any control but a band.
 */
using System;

namespace DevExpress.XtraReports.UI {
	public partial class Band {
		public override bool CanAddControl(Type controlType, XRControl control) {
			return !typeof(Band).IsAssignableFrom(controlType);
		}
	}
}
