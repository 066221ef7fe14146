/*
 * Opens the designer on the report it was given. The design form (and the ribbon design form) is
 * created on first use and again after it was closed; the dialog forms return when the user closes
 * the designer. A report is designed in one form at a time: showing one form closes the other.
 */
using System;
using DevExpress.LookAndFeel;
using DevExpress.XtraReports.UserDesigner;

namespace DevExpress.XtraReports.UI {
	public partial class ReportDesignTool : IReportDesignTool {
		readonly XtraReport report;
		IDesignForm designForm;

		public ReportDesignTool(XtraReport report) {
			this.report = report ?? throw new ArgumentNullException(nameof(report));
		}
		public XtraReport Report { get { return report; } }
		public IDesignForm DesignForm {
			get {
				if(designForm == null || designForm.IsDisposed)
					designForm = CreateDesignForm();
				return designForm;
			}
		}
		protected virtual IDesignForm CreateDesignForm() {
			return new XRDesignForm();
		}
		public void ShowDesigner() {
			ShowDesigner(null);
		}
		public void ShowDesigner(UserLookAndFeel lookAndFeel) {
			ShowDesigner(lookAndFeel, DesignDockPanelType.None);
		}
		public void ShowDesigner(UserLookAndFeel lookAndFeel, DesignDockPanelType hiddenPanels) {
			OpenReport(DesignForm, lookAndFeel, hiddenPanels).Show();
		}
		public void ShowDesignerDialog() {
			ShowDesignerDialog(null);
		}
		public void ShowDesignerDialog(UserLookAndFeel lookAndFeel) {
			ShowDesignerDialog(lookAndFeel, DesignDockPanelType.None);
		}
		public void ShowDesignerDialog(UserLookAndFeel lookAndFeel, DesignDockPanelType hiddenPanels) {
			OpenReport(DesignForm, lookAndFeel, hiddenPanels).ShowDialog();
		}
		public void ShowRibbonDesigner() {
			ShowRibbonDesigner(null);
		}
		public void ShowRibbonDesigner(UserLookAndFeel lookAndFeel) {
			ShowRibbonDesigner(lookAndFeel, DesignDockPanelType.None);
		}
		public void ShowRibbonDesigner(UserLookAndFeel lookAndFeel, DesignDockPanelType hiddenPanels) {
			OpenReport(RibbonDesignForm, lookAndFeel, hiddenPanels).Show();
		}
		public void ShowRibbonDesignerDialog() {
			ShowRibbonDesignerDialog(null);
		}
		public void ShowRibbonDesignerDialog(UserLookAndFeel lookAndFeel) {
			ShowRibbonDesignerDialog(lookAndFeel, DesignDockPanelType.None);
		}
		public void ShowRibbonDesignerDialog(UserLookAndFeel lookAndFeel, DesignDockPanelType hiddenPanels) {
			OpenReport(RibbonDesignForm, lookAndFeel, hiddenPanels).ShowDialog();
		}
		IDesignForm OpenReport(IDesignForm form, UserLookAndFeel lookAndFeel, DesignDockPanelType hiddenPanels) {
			IDesignForm otherForm = form == designForm ? ribbonDesignForm : designForm;
			if(otherForm != null && !otherForm.IsDisposed)
				otherForm.Dispose();
			form.OpenReport(report, lookAndFeel);
			form.SetWindowVisibility(hiddenPanels, false);
			return form;
		}
		public void Dispose() {
			if(designForm != null && !designForm.IsDisposed)
				designForm.Dispose();
			designForm = null;
			DisposeRibbonDesignForm();
		}
	}
}
