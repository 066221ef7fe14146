/*
 * Edits a group header band's sorting summary in a modal form and writes the result back inside a
 * designer transaction. ModifySummary copies function, null handling, sort order, field name and
 * enabled state from the form onto the existing summary object. The property therefore keeps its
 * reference, and the unchanged value is returned. Null is returned when there is no context,
 * instance or provider, or when the instance is not a GroupHeaderBand.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms.Design;

using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Native;

namespace DevExpress.XtraReports.Design {
	public class XRGroupSortingSummaryUIEditor : UITypeEditor {
		public static void ModifySummary(XRGroupSortingSummary summary, GroupSortingSummaryEditorForm form) {
			summary.Function = form.Function;
			summary.IgnoreNullValues = form.IgnoreNullValues;
			summary.SortOrder = form.SortOrder;
			summary.FieldName = form.FieldName;
			summary.Enabled = form.SortingEnabled;
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) {
			if(context == null || context.Instance == null || provider == null)
				return null;
			GroupHeaderBand groupHeaderBand = context.Instance as GroupHeaderBand;
			if(groupHeaderBand == null) return null;
			IWindowsFormsEditorService edSvs = provider.GetService<IWindowsFormsEditorService>();
			if(edSvs == null) return base.EditValue(context, provider, value);
			IDesignerHost host = provider.GetService<IDesignerHost>();
			using(GroupSortingSummaryEditorForm editorForm = new GroupSortingSummaryEditorForm(groupHeaderBand, host)) {
				if(edSvs.ShowDialog(editorForm) == System.Windows.Forms.DialogResult.OK) {
					// Changing and changed notifications around the copy let the designer record the
					// edit as one step. If anything throws, the transaction is cancelled instead of
					// committed.
					DesignerTransaction transaction = host.CreateTransaction("Summary changed");
					IComponentChangeService changeService = provider.GetService<IComponentChangeService>();
					var sortingSummaryDescriptor = Accessor.GetPropertyDescriptor(groupHeaderBand, "SortingSummary");
					try {
						changeService.OnComponentChanging(groupHeaderBand, sortingSummaryDescriptor);
						ModifySummary(groupHeaderBand.SortingSummary, editorForm);
						changeService.OnComponentChanged(groupHeaderBand, sortingSummaryDescriptor, null, null);
						transaction.Commit();
					} catch { transaction.Cancel(); }
				}
			}
			return base.EditValue(context, provider, value);
		}

		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
			return UITypeEditorEditStyle.Modal;
		}
	}
}
