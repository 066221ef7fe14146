/*
 * Runs a change to the report as one designer transaction, handing the change the host's
 * component-change service so it can announce what it changes.
 */
using System;
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.Design {
	public partial class TransactionHelper {
		public void PerformInTransaction(string description, Action<IComponentChangeService> action) {
			PerformInTransaction(description, () => action((IComponentChangeService)host.GetService(typeof(IComponentChangeService))));
		}
	}
}
