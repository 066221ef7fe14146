/*
 * Opens the report's style sheet dialog from the Styles property of a report, a control or a
 * multi-selection. It returns the value unchanged, since the dialog works on the report itself and
 * its result is ignored. GetReport, shared with the formatting-rule editor, resolves the root
 * report.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.Design {
	public class XRControlStylesEditor : UITypeEditor {
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
			return UITypeEditorEditStyle.Modal;
		}

		internal static XtraReport GetReport(ITypeDescriptorContext context) {
			XtraReport report = context.Instance as XtraReport;
			if(report != null)
				return report;
			XRControl control = context.Instance as XRControl;
			if(control != null)
				return control.RootReport;
			// For a multi-selection the instance is an array. The first element that is an
			// XRControl decides, and null is returned when none is.
			var etalonsList = context.Instance as Array;
			foreach(var etalon in etalonsList) {
				control = etalon as XRControl;
				if(control != null)
					return control.RootReport;
			}
			return null;
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) {
			XtraReport report = GetReport(context);
			IWindowsFormsEditorService edSvs = provider.GetService<IWindowsFormsEditorService>();

			if(report == null || edSvs == null)
				return base.EditValue(context, provider, value);
			try {
				using(StyleSheetEditorForm dlg = new StyleSheetEditorForm(report, provider)) {
					edSvs.ShowDialog(dlg);
				}
			} catch { }
			return base.EditValue(context, provider, value);
		}
	}
}
