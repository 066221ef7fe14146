/*
 * Puts a report built outside the designer into it: each band and control not yet in the host's
 * container is added there under its own name, or a free one when that is taken or empty, unless
 * the filter turns it away.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	public static partial class DesignToolHelper {
		public static void AddReportComponents(XtraReport report, IDesignerHost host, Func<IComponent, bool> filter) {
			foreach(Band band in report.Bands)
				AddControl(band, host, filter);
		}
		static void AddControl(XRControl control, IDesignerHost host, Func<IComponent, bool> filter) {
			if(control.Site == null && (filter == null || filter(control)))
				host.Container.Add(control, ComponentLoadHelper.GetComponentName(control, control.Name, host));
			foreach(XRControl child in control.Controls)
				AddControl(child, host, filter);
		}
	}
}
