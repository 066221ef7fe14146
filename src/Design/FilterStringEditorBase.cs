/*
 * Modal filter string editor for lookup settings. It takes the data source and data member from
 * the edited settings and opens the report's filter string dialog. It keeps the new string unless
 * the dialog was cancelled.
 */
using System.Collections.Generic;
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting.Native;
using DevExpress.DataAccess.Design;
using DevExpress.Data;
using System.Linq;
using DevExpress.XtraReports.Design.FilterString;
using DevExpress.DataAccess.Native;

namespace DevExpress.XtraReports.Design {
	using System.Windows.Forms;
	using System.Drawing.Design;

	public abstract class FilterStringEditorBase : UITypeEditor {
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
			// Modal only when there is an instance to edit.
			return context != null && context.Instance != null ? UITypeEditorEditStyle.Modal : base.GetEditStyle(context);
		}
	}
	public class LookUpSettingsFilterStringEditor : FilterStringEditorBase {
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object objValue) {
			if(provider != null) {
				IDataContainer dataContainer = context.Instance as IDataContainer;
				IParameter editingParameter = dataContainer is LookUpSettings ? ((LookUpSettings)dataContainer).Parameter : null;
				XtraReport rootReport = provider.GetService<IDesignerHost>().RootComponent as XtraReport;

				object dataSource = dataContainer != null ? dataContainer.DataSource : null;
				string dataMember = dataContainer != null ? dataContainer.DataMember : null;

				var filterStringEditorHelper = new FilterStringEditorHelper(provider, rootReport.RootReport, rootReport.RootReport);
				// Offers only parameters declared before the one that owns these lookup settings,
				// so the filter cannot refer to that parameter or any later one. When the settings
				// have no parameter, editingParameter is null and every non-null parameter is
				// offered.
				IEnumerable<IParameter> preceedingEditingParameterParameters = rootReport.GetIParameters().TakeWhile(x => x != editingParameter);
				if(filterStringEditorHelper.EditFilterString(dataSource, dataMember, new ParameterSupplier(preceedingEditingParameterParameters), (string)objValue) != DialogResult.Cancel)
					objValue = filterStringEditorHelper.NewFilterString;
			}
			return objValue;
		}
	}
}
