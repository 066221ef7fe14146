/*
 * Combinable bit flags for smart tag popup, mouse and press states.
 */
namespace DevExpress.XtraReports.Design {
    using System;

    [Flags]
    public enum SmartTagState {
        None = 0,
        Popup = 1,
        ContainsMouse = 2,
        HotTracked = 4,
        Pressed = 8,
    }
}
