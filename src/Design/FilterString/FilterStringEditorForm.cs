/*
 * The older filter editor dialog: the user builds the filter string in a filter editor over the
 * given data source and parameters; a subclass may change the filter editor once it is set up.
 */
using System;
using System.Collections.Generic;
using DevExpress.Data;
using DevExpress.DataAccess.Native;
using DevExpress.XtraFilterEditor;
using DevExpress.XtraReports.Native;

namespace DevExpress.XtraReports.Design.FilterString {
	class FilterStringEditorForm : ReportFilterStringEditorForm {
		public FilterStringEditorForm(IServiceProvider provider, string filterString)
			: base(provider, filterString) {
		}
		public FilterStringEditorForm(IServiceProvider provider, object dataSource, string dataMember, IEnumerable<IParameter> parameters, IExtensionsProvider extensionsProvider, string filterString)
			: this(provider, filterString) {
			InitializeFilterControl(provider, dataSource, dataMember, parameters, extensionsProvider);
		}
		protected void InitializeFilterControl(IServiceProvider provider, object dataSource, string dataMember, IEnumerable<IParameter> parameters, IExtensionsProvider extensionsProvider) {
			InitializeFilterControlCore(FilterEditor, provider, dataSource, dataMember, parameters, extensionsProvider);
		}
		protected virtual void InitializeFilterControlCore(FilterEditorControl filterStringControl, IServiceProvider provider, object dataSource, string dataMember, IEnumerable<IParameter> parameters, IExtensionsProvider extensionsProvider) {
			InitializeFilterControl(dataSource, dataMember, new ParameterSupplier(parameters), extensionsProvider, null, false);
		}
	}
}
