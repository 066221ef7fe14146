/*
 * Queues an action onto the current synchronization context, and reports through CanInvoke whether
 * a queued action is still waiting to finish.
 */
using System;
using System.Threading;

namespace DevExpress.XtraReports.UserDesigner.Native {
    public class MethodInvokeHelper {
        public bool CanInvoke {
            get {
                return !isInvoking;
            }
        }
        bool isInvoking;
        public void BeginInvoke(Action method) {
            // The flag is set before posting, so CanInvoke is false from this call until the
            // posted action completes.
            isInvoking = true;
            SynchronizationContext.Current.Post((state) => {
                method();
                isInvoking = false;
            }, null);
        }
    }
}
