/*
 * Relays Application.Idle to this object's own Idle event while enabled. SetEnabled only
 * subscribes or unsubscribes when the state changes, so the handler is attached at most once.
 */
using System;
using System.Windows.Forms;
using System.Security.Permissions;

namespace DevExpress.XtraReports.Design {
    public class IdleService : IIdleService, IDisposable {
        bool enabled;
        public event EventHandler Idle;
        public void SetEnabled(bool value) {
            if(enabled != value) {
                enabled = value;
                if(enabled)
                    Application.Idle += new EventHandler(Application_Idle);
                else
                    Application.Idle -= new EventHandler(Application_Idle);
            }
        }
        void Application_Idle(object sender, EventArgs e) {
            if(Idle != null)
                Idle(this, EventArgs.Empty);
        }
        #region IDisposable Members
        void IDisposable.Dispose() {
            // A new delegate to the same method and target equals the attached one, so this
            // removes it; if none is attached, nothing changes.
            Application.Idle -= new EventHandler(Application_Idle);
        }
        #endregion
    }
}
