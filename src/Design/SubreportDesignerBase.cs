/*
 * Links a subreport control's source report to its designer. The source is reported as the
 * associated component and is removed from the host container when the designer is disposed.
 */
using System.Collections;
using System.ComponentModel;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting.Native;
namespace DevExpress.XtraReports.Design {
	public class SubreportDesignerBase : XRControlDesigner {
		protected SubreportBase Subreport {
			get {
				return Component as SubreportBase;
			}
		}
		protected override void Dispose(bool disposing) {
			// The source is removed only on explicit disposal, before the base cleanup runs.
			if(disposing && Subreport.ReportSource != null && Subreport.ReportSource.Site != null)
				DesignerHost.Container.Remove(Subreport.ReportSource);
			base.Dispose(disposing);
		}
		public override ICollection AssociatedComponents {
			get {
				if(Subreport.ReportSource != null)
					return new object[] { Subreport.ReportSource };
				else
					return base.AssociatedComponents;
			}
		}
	}
}
