/*
 * Opens a tree picker built for DataSet data sources, with a localized root node text. The tree
 * sits in a DataSourcePickerPanel that gets the localized URL-panel caption.
 */
namespace DevExpress.XtraReports.Design {
	using System;
	using DevExpress.Design.TypePickEditor;
	using DevExpress.XtraReports.Localization;

	public class DataSourceEditor : TreeViewTypePickEditor {
		protected override TypePickerTreeView CreateTypePicker(IServiceProvider provider) {
			return new DataPickerTreeView(typeof(System.Data.DataSet), ReportStringIdExtensions.GetString(ReportStringId.DataPicker_Root));
		}
		protected override TypePickerPanel CreatePickerPanel(TypePickerTreeView picker, IServiceProvider provider) {
			return new DataSourcePickerPanel(picker, ReportStringIdExtensions.GetString(ReportStringId.TypePicker_UrlPanel));
		}
	}
}
