/*
 * A configuration section exposing the report gallery directory collection under the
 * "reportGallery" element, which the base class fills when the section is read.
 */
using System.Configuration;
using DevExpress.XtraReports.ReportGallery;

namespace DevExpress.XtraReports.Configuration {
    public class XtraReportsConfigurationSection : ConfigurationSection {
        [ConfigurationProperty("reportGallery")]
        public ReportGalleryConfigurationElementCollection ReportGallery {
            get {
                return (ReportGalleryConfigurationElementCollection)this["reportGallery"];
            }
        }
    }
}
