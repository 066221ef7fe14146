/*
 * Modal editor for a report's parameters. It opens the parameter form for the root report, passing
 * in the selected parameter if there is one. On OK it replaces the report's parameter collection
 * with the form's list inside one designer transaction, with change notifications around the edit.
 * On Cancel, or on any exception, the transaction is cancelled. The property value itself is
 * always returned unchanged.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Native;
using DevExpress.LookAndFeel.DesignService;
using DevExpress.XtraReports.Design.ParameterEditor;

namespace DevExpress.XtraReports.Design {
	using System.Windows.Forms;
	using System.Drawing.Design;

	public class ParameterCollectionEditor : UITypeEditor {
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
			return context != null && context.Instance != null ? UITypeEditorEditStyle.Modal : base.GetEditStyle(context);
		}
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object objValue) {
			if(provider == null) return objValue;
			IDesignerHost selSrv = provider.GetService<IDesignerHost>();
			ISelectionService selService = provider.GetService<ISelectionService>();
			XtraReport report = selSrv.RootComponent as XtraReport;
			DesignerTransaction transact = selSrv.CreateTransaction(string.Format("Set property '{0}'", "Parameters"));
			try {
				using(ReportParameterCollectionEditorForm editorForm = new ReportParameterCollectionEditorForm()) {
					DesignLookAndFeelHelper.SetParentLookAndFeel(editorForm, provider);
					editorForm.Initialize(selSrv, report.Parameters, selService.PrimarySelection as Parameter);
					if(editorForm.ShowDialog() == DialogResult.OK) {
						PropertyDescriptor prop = Accessor.GetPropertyDescriptor(report, "Parameters");
						IComponentChangeService csc = provider.GetService<IComponentChangeService>();
						// Changing must come before the clear and Changed after the refill, so
						// listeners see one change of the Parameters property.
						csc.OnComponentChanging(report, prop);
						report.Parameters.Clear();
						foreach(Parameter param in editorForm.Parameters) {
							report.Parameters.Add(param);
						}
						csc.OnComponentChanged(report, prop, null, null);
						transact.Commit();
					} else {
						transact.Cancel();
					}
				}
			} catch {
				transact.Cancel();
			}
			return objValue;
		}
	}
}
