/*
 * Stand-in for the data layer's design-time binding picker: a drop-down over the data sources it
 * is given; the stand-in has no drop-down and keeps the value.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing.Design;

namespace DevExpress.Data.Browsing.Design {
	public partial class DesignBindingEditor : UITypeEditor {
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
			return UITypeEditorEditStyle.DropDown;
		}
		protected virtual IList GetDataSources(ITypeDescriptorContext context, IServiceProvider provider) {
			return new ArrayList();
		}
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) {
			return value;
		}
	}
}
