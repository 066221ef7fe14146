/*
 * Bit flags for where a component is shown. Tray and explorer can be combined with bitwise or.
 */
using System;

namespace DevExpress.XtraReports.Design {
    [Flags]
    public enum ComponentVisibility {
        None = 0,
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		ComponentTray = 1,
        ReportExplorer = 2
    }
}
