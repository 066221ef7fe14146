/*
 * Anchor manager for the designer that lets anchoring change a report control only when the host's
 * lock service allows changing that component.
 */
using System.ComponentModel.Design;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Native {
	class DesignAnchorManager : AnchorManager {
		LockService LockService { get; }
		public DesignAnchorManager(IDesignerHost host) {
			LockService = LockService.GetInstance(host);
		}
		protected override bool CanChangeControl(XRControl control) {
			return LockService.CanChangeComponent(control);
		}
	}
}
