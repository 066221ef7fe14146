/*
 * Edits a parameter's static lookup values in a modal form and, when a designer host exists, runs
 * the edit inside a designer transaction. EditValue calls the private EditValue either directly or
 * through ExecuteInTransaction. ExecuteInTransaction commits when that call returns true and
 * cancels otherwise. The private edit marks the owning parameter as changing before the dialog
 * opens and as changed only after OK. The settings' LookUpValues collection is returned
 * afterwards, whatever the dialog result.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.Design;
using DevExpress.LookAndFeel;
using DevExpress.XtraReports.UserDesigner;
using DevExpress.XtraReports.Native;
using DevExpress.LookAndFeel.DesignService;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.Localization;
using DevExpress.XtraReports.Design.Localization;
using DevExpress.XtraReports.Design.Commands;
namespace DevExpress.XtraReports.Design {
	public class LookUpValuesEditor : UITypeEditor {
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) {
			if(context != null && context.Instance != null) {
				// The cast assumes the instance is a StaticListLookUpSettings; any other instance
				// type throws here.
				StaticListLookUpSettings lookUpSettings = (StaticListLookUpSettings)context.Instance;
				IDesignerHost host = provider.GetService<IDesignerHost>();
				if(host == null)
					EditValue(provider, lookUpSettings);
				else
					ExecuteInTransaction(host, () => EditValue(provider, lookUpSettings));
				return lookUpSettings.LookUpValues;
			}
			return base.EditValue(context, provider, value);
		}
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
			return context != null && context.Instance != null ? UITypeEditorEditStyle.Modal : base.GetEditStyle(context);
		}
		bool EditValue(IServiceProvider provider, StaticListLookUpSettings lookUpSettings) {
			try {
				IComponentChangeService cs = provider.GetService<IComponentChangeService>();
				if(cs != null)
					cs.OnComponentChanging(lookUpSettings.Parameter, null);
				LookUpValueCollection dataSource = lookUpSettings.LookUpValues;
				using(LookUpValuesEditorForm form = new LookUpValuesEditorForm(dataSource, lookUpSettings.Parameter.Type, provider)) {
					if(form.ShowDialog() == DialogResult.OK) {
						if(cs != null)
							cs.OnComponentChanged(lookUpSettings.Parameter, null, null, null);
						return true;
					}
				}
			} catch {
			}
			// Reached on a dialog result other than OK or after any swallowed exception; false
			// makes ExecuteInTransaction cancel.
			return false;
		}
		void ExecuteInTransaction(IDesignerHost designerHost, Func<bool> editAction) {
			// Commit keeps the whole edit as one named transaction; Cancel is chosen whenever the
			// edit reports false.
			DesignerTransaction transaction = designerHost.CreateTransaction("Edit LookUpValues");
			if(editAction())
				transaction.Commit();
			else
				transaction.Cancel();
		}
	}
}
