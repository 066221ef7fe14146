/*
 * Opens the formatting-rule sheet dialog for the report found by XRControlStylesEditor.GetReport,
 * so it works for reports, controls and multi-selections alike. The dialog result is ignored and
 * any exception it raises is swallowed. The property value is returned as it was.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Native;

namespace DevExpress.XtraReports.Design {
	public class FormattingRuleSheetEditor : UITypeEditor {
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
			return UITypeEditorEditStyle.Modal;
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) {
			XtraReport report = XRControlStylesEditor.GetReport(context);
			IWindowsFormsEditorService edSvs = provider.GetService<IWindowsFormsEditorService>();

			if (report == null || edSvs == null)
				return base.EditValue(context, provider, value);
			try {
				using (var dlg = new FormattingRuleSheetEditorForm(report, provider)) {
					edSvs.ShowDialog(dlg);
				}
			} catch { }
			return base.EditValue(context, provider, value);
		}
	}
}
