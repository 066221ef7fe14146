/*
 * Runs a change to the report as one designer transaction: it is committed when the change
 * completes (or, for a change that reports success, when it succeeds) and cancelled otherwise.
 */
using System;
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.Design {
	public partial class TransactionHelper {
		readonly IDesignerHost host;
		public TransactionHelper(IDesignerHost host) {
			this.host = host;
		}
		public void PerformInTransaction(string description, Action action) {
			PerformInTransaction(description, () => {
				action();
				return true;
			});
		}
		public bool PerformInTransaction(string description, Func<bool> action) {
			DesignerTransaction transaction = host.CreateTransaction(description);
			bool success = false;
			try {
				success = action();
			} finally {
				if(success)
					transaction.Commit();
				else
					transaction.Cancel();
			}
			return success;
		}
	}
}
