/*
 * Opens a modal password-security dialog initialized from the PDF options being edited and styled
 * with the provider's look and feel. The same options reference is always returned, and the dialog
 * result is not checked. Nothing is shown when the value is not PdfPasswordSecurityOptions or no
 * editor service is available.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using DevExpress.LookAndFeel.DesignService;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraPrinting.Native.WinControls;
using DevExpress.XtraPrinting;


namespace DevExpress.XtraReports.Design {
	public class PdfPasswordSecurityOptionsEditor : UITypeEditor {
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) {
			PdfPasswordSecurityOptions options = value as PdfPasswordSecurityOptions;
			IWindowsFormsEditorService edSvs = provider.GetService<IWindowsFormsEditorService>();
			if (edSvs != null && options != null) {
				using (PdfPasswordSecurityEditorForm dlg = new PdfPasswordSecurityEditorForm()) {
					dlg.Init(options);
					DesignLookAndFeelHelper.SetParentLookAndFeel(dlg, provider);
					edSvs.ShowDialog(dlg);
				}
			}
			return value;
		}

		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
			return UITypeEditorEditStyle.Modal;
		}
	}
}
