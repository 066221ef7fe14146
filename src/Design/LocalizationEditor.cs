/*
 * Opens a modal translation form for a report's LocalizationItemCollection. The edited items are
 * applied through LocalizationCommandExecutor both when the form's Apply is clicked and when it
 * closes with OK. Before the form is initialized, the report saves its localization for the
 * designer's current language. The form is shown through the Windows Forms editor service when
 * present, else through the UI service. The incoming value is always returned unchanged.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Design;
using System.ComponentModel;
using DevExpress.XtraReports.Design.Localization;
using System.ComponentModel.Design;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Localization;
using System.Windows.Forms.Design;
using DevExpress.LookAndFeel.DesignService;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.Design.Commands;

namespace DevExpress.XtraReports.Design {
	public class LocalizationEditor : UITypeEditor {
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) {
			XtraReport report = context != null ? context.Instance as XtraReport : null;
			LocalizationItemCollection items = value as LocalizationItemCollection;

			IUIService uiService = provider.GetService(typeof(IUIService)) as IUIService;
			IWindowsFormsEditorService editorService = provider.GetService<IWindowsFormsEditorService>();
			// Nothing happens unless a dialog service exists, the context instance is an
			// XtraReport and the value is a LocalizationItemCollection.
			if(editorService != null || uiService != null) {
				if(report != null && items != null) {
					using(LocalizationEditorForm form = new LocalizationEditorForm()) {
						form.ApplyClick +=(s, e) => LocalizationCommandExecutor.ModifyReportLocalization(report, form.GetLocalizationItems(), form.SelectedLanguage, provider.GetService<IDesignerHost>());
						DesignLookAndFeelHelper.SetParentLookAndFeel(form, provider);
						// The language is null when no ILocalizationService is registered.
						string language = provider.GetService<ILocalizationService>()?.Language;
						report.SaveLocalization(language, true);
						form.Initialize(report, language);
						if(ShowDialog(form, editorService, uiService) == DialogResult.OK) {
							LocalizationCommandExecutor.ModifyReportLocalization(report, form.GetLocalizationItems(), form.SelectedLanguage, provider.GetService<IDesignerHost>());
						}
					}
				}
			}
			return value;
		}

		DialogResult ShowDialog(Form form, IWindowsFormsEditorService edServ, IUIService uiServ) {
			if(edServ == null) {
				// With neither service, None is returned, so the OK branch never applies changes.
				if(uiServ == null) return DialogResult.None;
				return uiServ.ShowDialog(form);
			}
			return edServ.ShowDialog(form);
		}
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
			return UITypeEditorEditStyle.Modal;
		}
	}
}
