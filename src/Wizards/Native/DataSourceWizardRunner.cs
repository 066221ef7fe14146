/*
 * Supplies the report wizard's window and its messages. XtraReportWizardRunnerContext builds a
 * ReportWizardView as the wizard window and shows messages through NotificationService, using the
 * context's look-and-feel and owner. CreateWizardView remembers the title it receives, so the
 * one-argument ShowMessage captions its box with the latest wizard title.
 */
namespace DevExpress.XtraReports.Wizards.Native {
    using DevExpress.DataAccess.UI.Wizard;
    using DevExpress.DataAccess.Wizard;
    using DevExpress.LookAndFeel;
    using DevExpress.XtraPrinting;
    using DevExpress.XtraReports.UI;
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.DataAccess.Wizard.Presenters;
    using DevExpress.Data.WizardFramework;

    class XtraReportWizardRunnerContext : DefaultWizardRunnerContext, IWizardRunnerContext, IUIRunnerContext {
        /// <summary>
        /// Used as the caption for ShowMessage(message) until CreateWizardView replaces it with the
        /// title actually given to the window.
        /// </summary>
        string wizardTitle = "Report Wizard";
        public XtraReportWizardRunnerContext(UserLookAndFeel lookAndFeel, IWin32Window owner) : base(lookAndFeel, owner) { }

        public IWizardView CreateWizardView(string wizardTitle, Size wizardSize) {
            IWizardView result = base.CreateWizardView(wizardTitle, wizardSize);
            this.wizardTitle = wizardTitle;
            return result;
        }

        protected override WizardView CreateWizardViewCore() {
            return new ReportWizardView();
        }

        public void ShowMessage(string message) {
            NotificationService.ShowMessage<XtraReport>(LookAndFeel, Owner, message, wizardTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        public void ShowMessage(string message, string caption) {
            NotificationService.ShowMessage<XtraReport>(LookAndFeel, Owner, message, caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
    }

    class ReportWizardView : WizardView {
        public ReportWizardView() { }

        public override void ShowError(string error) {
            // A null or empty error shows nothing; otherwise the view's own Text is the caption
            // and the view itself owns the message box.
            if (!String.IsNullOrEmpty(error))
                NotificationService.ShowMessage<XtraReport>((UserLookAndFeel)LookAndFeel, this, error, Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
    }
}
