/*
 * The designer services the root designer adds to the host besides the command ones: the report's
 * data-binding mode, the focused-control dispatch and the idle relay. While the designer is open,
 * each idle moment hands the focused control to the dispatch, so the commands follow the panel
 * that has the focus.
 */
using System;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	public partial class ReportDesignerBase {
		IdleService idleService;
		FocusedControlService focusedControlService;

		void AddDesignServices() {
			fDesignerHost.AddService(typeof(IDataBindingService), new DataBindingService(Report, DataBindingMode.Expressions));
			focusedControlService = new FocusedControlService();
			fDesignerHost.AddService(typeof(IFocusedControlService), focusedControlService);
			idleService = new IdleService();
			idleService.Idle += OnIdle;
			idleService.SetEnabled(true);
			fDesignerHost.AddService(typeof(IIdleService), idleService);
		}
		void OnIdle(object sender, EventArgs e) {
			focusedControlService.HandleFocusedControl(fDesignerHost);
		}
		void RemoveDesignServices() {
			fDesignerHost.RemoveService(typeof(IIdleService));
			fDesignerHost.RemoveService(typeof(IFocusedControlService));
			fDesignerHost.RemoveService(typeof(IDataBindingService));
			if(idleService != null) {
				idleService.Idle -= OnIdle;
				((IDisposable)idleService).Dispose();
			}
		}
	}
}
