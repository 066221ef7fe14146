/*
 * Runs a change to the report as one designer transaction: committed when the change completes,
 * cancelled when it throws, and the exception passed on.
 */
using System;
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.Design {
	public class TransactionHelper {
		readonly IDesignerHost host;
		public TransactionHelper(IDesignerHost host) {
			this.host = host;
		}
		public void PerformInTransaction(string description, Action action) {
			DesignerTransaction transaction = host.CreateTransaction(description);
			try {
				action();
				transaction.Commit();
			} catch {
				transaction.Cancel();
				throw;
			}
		}
	}
}
