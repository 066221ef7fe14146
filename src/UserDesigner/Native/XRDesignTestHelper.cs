/*
 * Gives tests access to designer internals: how many dock panel types count, which panels a dock
 * manager holds, and the print ribbon controller inside a design ribbon controller.
 */
using DevExpress.XtraBars;
using System.Linq;
using DevExpress.XtraReports.UI;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraPrinting.Preview;

namespace DevExpress.XtraReports.UserDesigner.Native {
    public static class DesignDockManagerTestHelper {
        public static int DockPanelsCount {
            // Two fewer than the number of DesignDockPanelType values. For example, an enum with
            // 10 values gives 8.
            get { return System.Enum.GetValues(typeof(DesignDockPanelType)).Length - 2; }
        }
        public static TypedDesignDockPanel[] GetDesignDockPanels(XRDesignDockManager manager) {
            return manager.GetDesignDockPanels().ToArray();
        }
    }
    public static class XRDesignRibbonControllerHelper {
        public static PrintRibbonController GetPrintRibbonController(XRDesignRibbonController designRibbonController) {
            return designRibbonController.PrintRibbonController;
        }
    }
}
