/*
 * Format-string editors that open XRFormatStringEditorForm as a modal dialog and return its value
 * on OK. The original string comes back unchanged without a provider or editor service, on any
 * other dialog result, or if the form throws. The data-binding variant offers the dialog only when
 * the edited instance has a binding.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using DevExpress.Data.Browsing;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	public class FormatStringEditor : UITypeEditor {
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object objValue) {
			if (provider == null) {
				return objValue;
			}

			var edSvs = provider.GetService<IWindowsFormsEditorService>();

			if (edSvs == null) {
				return objValue;
			}

			try { 
				using (var form = new XRFormatStringEditorForm((string)objValue, provider, context)) {
					if (edSvs.ShowDialog(form) == DialogResult.OK) {
						objValue = form.EditValue;
					}
				}
			} catch { }
			return objValue;
		}

		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
			return UITypeEditorEditStyle.Modal;
		}
	}

	public class DataBindingFormatStringEditor : FormatStringEditor {
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {			
			// None hides the editor button entirely, so instances without a binding can't open the
			// dialog.
			return context != null && DataBinding.IsThereBinding(context.Instance) ? UITypeEditorEditStyle.Modal : UITypeEditorEditStyle.None;
		}		
	}
}
