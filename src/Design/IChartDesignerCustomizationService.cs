/*
 * A contract for adjusting a chart designer just before its dialog is shown.
 */
using DevExpress.XtraCharts.Designer;

namespace DevExpress.XtraReports.Design {
    public interface IChartDesignerCustomizationService {
        void BeforeShowDialog(ChartDesigner chartDesigner);
    }
}
