/*
 * Gives the report open in the designer the layout of a converted report, in one transaction: the
 * report's own bands and their controls leave the report and the designer, the converted report's
 * properties are copied onto it, and its bands with their controls join the report and the
 * designer's container.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Linq;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	public class ReportConverterRunner {
		readonly XtraReport report;
		readonly IDesignerHost host;
		public ReportConverterRunner(XtraReport report, IDesignerHost host) {
			this.report = report;
			this.host = host;
		}
		public void Run(Func<XtraReport> convert) {
			XtraReport source = convert();
			if(source == null)
				return;
			IComponentChangeService changeService = (IComponentChangeService)host.GetService(typeof(IComponentChangeService));
			ISelectionService selectionService = (ISelectionService)host.GetService(typeof(ISelectionService));
			PropertyDescriptor bandsProperty = TypeDescriptor.GetProperties(report)["Bands"];
			new TransactionHelper(host).PerformInTransaction("Apply report layout", () => {
				if(selectionService != null)
					selectionService.SetSelectedComponents(new object[] { report }, SelectionTypes.Replace);
				changeService.OnComponentChanging(report, bandsProperty);
				foreach(Band band in report.Bands.ToList()) {
					List<XRControl> controls = band.AllControls<XRControl>().ToList();
					report.Bands.Remove(band);
					ControlDestroyer.Destroy(controls, host);
					ControlDestroyer.Destroy(new[] { band }, host);
				}
				XtraReport.CopyProperties(source, report);
				foreach(Band band in source.Bands.ToList()) {
					source.Bands.Remove(band);
					report.Bands.Add(band);
					host.AddToContainer(band, band.Name, false);
					foreach(XRControl control in band.AllControls<XRControl>())
						host.AddToContainer(control, control.Name, false);
				}
				changeService.OnComponentChanged(report, bandsProperty, null, null);
			});
		}
	}
}
