/*
 * Edits a report's watermark in a modal form whose page settings are taken from the report, so the
 * form works with the report's page layout. The original watermark object is always returned. When
 * the dialog is confirmed and the result differs, the report designer's CopyWatermark receives the
 * edited and the original watermark.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraPrinting.Native.WinControls;
using DevExpress.Utils;
using DevExpress.XtraPrinting.Drawing;
using DevExpress.XtraReports.UserDesigner;
using System.ComponentModel.Design;
using DevExpress.XtraPrinting.Localization;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.Design {
    public class XRWatermarkEditor : UITypeEditor {
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) {
			XtraReport report = context.Instance as XtraReport;
			IWindowsFormsEditorService edSvs = provider.GetService<IWindowsFormsEditorService>();

			if(report == null || edSvs == null) return value;

			using(WatermarkEditorForm editorForm =
				new WatermarkEditorForm()) {
				DevExpress.LookAndFeel.DesignService.LookAndFeelProviderHelper.SetParentLookAndFeel(editorForm, provider);
				((IReport)report).ApplyPageSettings(editorForm.PageSettings);
				Watermark oldWatermark = (Watermark)value;
				editorForm.Assign(oldWatermark);
				// The Equals check skips the designer call when OK is pressed without a real
				// change.
				if(edSvs.ShowDialog(editorForm) == DialogResult.OK && !oldWatermark.Equals(editorForm.Watermark)) {
					IDesignerHost designerHost = provider.GetService<IDesignerHost>();
					var designer = (ReportDesignerBase)designerHost.GetDesigner(report);
					designer.CopyWatermark(editorForm.Watermark, oldWatermark);
				}
			}
			return value;
		}
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
			return UITypeEditorEditStyle.Modal;
		}
	}
}
