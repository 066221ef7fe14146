/*
 * Builds report-wizard runners on top of the data-access wizard runner. XtraReportWizardRunner
 * makes the first page ChooseReportTypePage unless a start page is passed. The base class turns a
 * look-and-feel and owner into an XtraReportWizardRunnerContext and then gives every runner a
 * localized window title.
 */
namespace DevExpress.XtraReports.Wizards.Native {
    using System;
    using DevExpress.DataAccess.Sql;
    using DevExpress.DataAccess.UI.Wizard;
    using DevExpress.DataAccess.Wizard;
    using DevExpress.LookAndFeel;
    using DevExpress.XtraReports.Wizards.Presenters;
    using System.Windows.Forms;
    using DevExpress.XtraReports.Wizards.Localization;

    public class XtraReportWizardRunner<TModel> : XtraReportWizardRunnerBase<TModel> where TModel : XtraReportModel, new() {
        static Type StartPageType { get { return typeof(ChooseReportTypePage<TModel>); } }

        public XtraReportWizardRunner(UserLookAndFeel lookAndFeel, IWin32Window owner) :
            base(StartPageType, lookAndFeel, owner) { }

        public XtraReportWizardRunner(Type startPage, UserLookAndFeel lookAndFeel, IWin32Window owner) :
            base(startPage, lookAndFeel, owner) { }

        /// <summary>
        /// Takes a context that is already built, as XtraReportModelUIFull does when it creates its
        /// runner, and always starts on the report type page.
        /// </summary>
        internal XtraReportWizardRunner(IWizardRunnerContext context) : base(StartPageType, context) { }
    }

    public class XtraReportWizardRunnerBase<TModel> : DataSourceWizardRunnerBase<TModel> where TModel : XtraReportModel, new() {
        protected XtraReportWizardRunnerBase(Type startPage, UserLookAndFeel lookAndFeel, IWin32Window owner)
            : this(startPage, CreateWizardRunnerContext(lookAndFeel, owner)) { }

        /// <summary>
        /// Both base constructors end here, so runners built through either one get the localized
        /// report title and ShouldMoveToTheEndOfHistory set to false.
        /// </summary>
        protected XtraReportWizardRunnerBase(Type startPage, IWizardRunnerContext context) : base(startPage, context) {
            WizardTitle = ReportDesignerLocalizer.GetString(ReportBoxDesignerStringId.Wizard_WindowTitleReport);
            ShouldMoveToTheEndOfHistory = false;
        }

        /// <summary>
        /// Shared with XtraReportModelUIBase, which calls it with the designer's look-and-feel and
        /// dialog owner.
        /// </summary>
        internal static IWizardRunnerContext CreateWizardRunnerContext(UserLookAndFeel lookAndFeel, IWin32Window owner) {
            return new XtraReportWizardRunnerContext(lookAndFeel, owner);
        }
    }
}
