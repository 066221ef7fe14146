/*
 * The older filter editor dialog: the user edits the filter string as text over the given data
 * source and parameters.
 */
using System;
using System.Collections.Generic;
using DevExpress.Data;
using DevExpress.XtraReports.Native;

namespace DevExpress.XtraReports.Design.FilterString {
	class FilterStringEditorForm : ReportFilterStringEditorForm {
		public FilterStringEditorForm(IServiceProvider provider, object dataSource, string dataMember, IEnumerable<IParameter> parameters, IExtensionsProvider extensionsProvider, string filterString)
			: base(provider, filterString) {
			InitializeFilterControl(dataSource, dataMember, new DevExpress.DataAccess.Native.ParameterSupplier(parameters), extensionsProvider, null, false);
		}
	}
}
