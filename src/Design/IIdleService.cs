/*
 * A contract for an idle event source that can be enabled or disabled.
 */
using System;

namespace DevExpress.XtraReports.Design {
    public interface IIdleService {
        event EventHandler Idle;
        void SetEnabled(bool value);
    }
}
