/*
 * Modal editor for formatting rules that works on one or several selected report controls at once.
 * It opens a rules form for them and returns the form's value.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using DevExpress.XtraReports;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting.Native;
using System.Linq;

namespace DevExpress.XtraReports.Design {
	using System.Windows.Forms;
	using System.Drawing.Design;
	
	public class FormattingRulesEditor : UITypeEditor {
		public override Object EditValue(ITypeDescriptorContext context, IServiceProvider provider, Object objValue) {
			// A multi-selection arrives as an object array, and only its report controls are kept.
			// Any other instance gives an empty array, in which case no form is shown.
			var instances = context.Instance is object[] ? ((object[])context.Instance).OfType<XRControl>().ToArray() :
				(context.Instance is XRControl ? new [] { (XRControl)context.Instance } : new XRControl[] { });
			if(provider != null && instances.Length != 0) {
				try {
					using(FormattingRulesEditorForm frm = new FormattingRulesEditorForm(provider, instances)) {
						DialogRunner.ShowDialog(frm, provider.GetService<IDesignerHost>());
						return frm.EditValue;
					}
				} catch { }
			}
			return objValue;
		}
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
			return UITypeEditorEditStyle.Modal;
		}
	}	
}
