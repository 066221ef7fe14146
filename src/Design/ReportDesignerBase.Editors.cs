/*
 * Root designer part for property editors: copies an edited watermark into the report's one as one
 * undoable change of the report's Watermark property.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using DevExpress.XtraPrinting.Drawing;

namespace DevExpress.XtraReports.Design {
	public partial class ReportDesignerBase {
		public void CopyWatermark(Watermark newWatermark, Watermark oldWatermark) {
			IDesignerHost host = (IDesignerHost)GetService(typeof(IDesignerHost));
			IComponentChangeService changeService = (IComponentChangeService)GetService(typeof(IComponentChangeService));
			PropertyDescriptor property = TypeDescriptor.GetProperties(Component)["Watermark"];
			DesignerTransaction transaction = host.CreateTransaction("Watermark changed");
			try {
				changeService.OnComponentChanging(Component, property);
				oldWatermark.CopyFrom(newWatermark);
				changeService.OnComponentChanged(Component, property, null, null);
				transaction.Commit();
			} catch {
				transaction.Cancel();
			}
		}
	}
}
