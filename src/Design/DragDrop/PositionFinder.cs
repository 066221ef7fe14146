/*
 * Base for drag-drop position finders, supplying shared services: the lock service decides whether
 * a control may be changed or moved to a new parent, and the band view info service gives control
 * bounds.
 */
using System.ComponentModel.Design;
using DevExpress.Utils;
using DevExpress.Utils.Design;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design.DragDrop {
    public abstract class PositionFinder<T> where T : PositionBase {
        /// <summary>
        /// Half the thickness of the insert strips: 5 pixels scaled for the current display,
        /// recomputed on each read.
        /// </summary>
        protected static int Delta {
            get { return ScaleUtils.ScaleValue(5, false); }
        }
        LockService LockService { get; }
        protected bool CanChangeControl(XRControl control) {
            return LockService.CanChangeComponent(control);
        }
        protected bool CanChangeControlParent(XRControl control, XRControl newParent) {
            return LockService.CanChangeControlParent(control, newParent);
        }
        protected IBandViewInfoService ViewInfoServ { get; }
        public PositionFinder(IDesignerHost host) {
            LockService = LockService.GetInstance(host);
            ViewInfoServ = ServiceProviderExtensions.GetService<IBandViewInfoService>(host);
        }
    }
}
