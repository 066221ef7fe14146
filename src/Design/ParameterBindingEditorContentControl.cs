/*
 * Content of the parameter binding collection dialog: the list of a subreport's parameter
 * bindings with the grid that edits the selected one.
 */
using System;
using DevExpress.Utils.UI;

namespace DevExpress.XtraReports.Design {
	public class ParameterBindingEditorContentControl : CollectionEditorContentControl {
		public ParameterBindingEditorContentControl(IServiceProvider provider, CollectionEditor collectionEditor)
			: base(provider, collectionEditor) {
		}
	}
}
