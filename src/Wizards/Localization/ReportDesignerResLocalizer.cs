/*
 * Gives the report designer's ReportBoxDesignerStringId strings from a named embedded resource
 * set, built on a ReportDesignerLocalizer instance.
 */
using System.ComponentModel;
using System.Resources;
using DevExpress.Utils.Localization;

namespace DevExpress.XtraReports.Wizards.Localization {
    [ToolboxItem(false)]
    public class ReportDesignerResLocalizer : XtraResXLocalizer<ReportBoxDesignerStringId> {
        public ReportDesignerResLocalizer() : 
            base(new ReportDesignerLocalizer()) 
        {
        }
        /// <summary>
        /// Resources are looked up in the assembly that contains this class.
        /// </summary>
        protected override ResourceManager CreateResourceManagerCore() {
            return new ResourceManager("DevExpress.XtraReports.Wizards.Localization.LocalizationRes", typeof(ReportDesignerResLocalizer).Assembly);
        }
    }
}
