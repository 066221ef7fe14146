/*
 * Tracks the data-binding mode of one report control, working it out on demand from the control
 * and a default mode. The result is cached until a reset clears it. A reset also refreshes type
 * descriptions for the control and all its nested controls.
 */
using System.ComponentModel;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
    public class DataBindingService : IDataBindingService {
        readonly XRControl control;
        DataBindingMode? mode;
        DataBindingMode defaultMode;

        DataBindingMode IDataBindingService.DefaultMode { get { return defaultMode; } }

        DataBindingMode IDataBindingService.Mode {
            get {
                // Computed on first read by passing defaultMode to the control. It is reused until
                // a reset sets it back to null.
                if(!mode.HasValue)
                    mode = control.GetBindingMode(defaultMode);
                return mode.Value;
            }
        }

        void IDataBindingService.ResetMode() {
            ResetModeCore();
        }
        void ResetModeCore() {
            mode = null;
            // Refreshes every nested control, then the control itself, so property lookups across
            // the whole tree are rebuilt.
            foreach(XRControl ctl in control.AllControls<XRControl>()) {
                TypeDescriptor.Refresh(ctl);
            }
            TypeDescriptor.Refresh(control);
        }
        void IDataBindingService.ResetMode(DataBindingMode defaultMode) {
            // The default is replaced before the reset, so the next Mode read recomputes from the
            // new default.
            this.defaultMode = defaultMode;
            ResetModeCore();
        }

        public DataBindingService(XRControl control, DataBindingMode defaultMode) {
            this.defaultMode = defaultMode;
            this.control = control;
        }
    }
}
