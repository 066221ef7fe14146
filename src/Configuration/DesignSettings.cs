/*
 * Process-wide designer settings, reached through a default instance that is created on first read
 * and that callers may replace. Each instance builds its own chart and pivot grid option objects,
 * which cannot be swapped afterwards. Each also starts with the ribbon style flag and the pivot
 * grid designer tab flag turned on.
 */
using DevExpress.Utils;
using DevExpress.Utils.Design;
using DevExpress.Utils.Serializing;
using DevExpress.XtraCharts.Designer;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.ReportGallery;

namespace DevExpress.XtraReports.Configuration {
    public class DesignSettings {
        static DesignSettings defaultInstance;

        public static DesignSettings Default {
            get {
                if(defaultInstance == null)
                    defaultInstance = new DesignSettings();
                return defaultInstance;
            }
            // Assigning null makes the next read create a fresh default instance.
            set { defaultInstance = value; }
        }

        public bool UseOfficeInspiredRibbonStyle { get; set; }

        public ChartDesignOptions ChartOptions { get; private set; }
        public PivotGridDesignOptions PivotGridOptions { get; private set; }

        public DesignSettings() {
            this.ChartOptions = new ChartDesignOptions();
            this.PivotGridOptions = new PivotGridDesignOptions { ShowLoadXmlDataDesignerTab = true };
            this.UseOfficeInspiredRibbonStyle = true;
        }
    }
}
