/*
 * Modal editor that opens a band collection form on the property's current value. It always
 * returns the value it was given, so this editor never assigns a new object to the property.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using DevExpress.XtraReports;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.Native;

namespace DevExpress.XtraReports.Design {
	using System.Windows.Forms;
	using System.Drawing.Design;
	
	public class BandCollectionEditor : UITypeEditor {
		public override Object EditValue(ITypeDescriptorContext context, IServiceProvider provider, Object objValue) {
			if(provider != null) {
				try {
					using(BandCollectionEditorForm frm = new BandCollectionEditorForm(provider)) {
						frm.EditValue = objValue as BandCollection;
						DialogRunner.ShowDialog(frm, provider);
					}
				} catch { }
			}
			return objValue;
		}
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
			// Modal only when there is a component instance to edit; otherwise the base style
			// applies.
			return context != null && context.Instance != null ? UITypeEditorEditStyle.Modal : base.GetEditStyle(context);
		}
	}
}
