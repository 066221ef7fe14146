/*
 * Runs the data source wizard for a plain XtraReportModel, starting on the page that chooses the
 * data source type rather than on the report type page.
 */
namespace DevExpress.XtraReports.Wizards.Native {
    using DevExpress.DataAccess.Native.Data;
    using DevExpress.DataAccess.UI.Native;
    using DevExpress.DataAccess.UI.Wizard;
    using DevExpress.DataAccess.Wizard;
    using DevExpress.DataAccess.Wizard.Presenters;
    using DevExpress.LookAndFeel;
    using DevExpress.Utils;
    using DevExpress.XtraPrinting;
    using DevExpress.Xpo.DB;
    using System.Windows.Forms;

    public class XtraReportDataSourceWizardRunner : DataSourceWizardRunner<XtraReportModel> {
        public XtraReportDataSourceWizardRunner(UserLookAndFeel lookAndFeel, IWin32Window owner) :
            base(typeof(ChooseDataSourceTypePage<XtraReportModel>), lookAndFeel, owner) {
        }
    }
}
