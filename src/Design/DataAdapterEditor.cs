/*
 * Opens the same data picker tree built for IDataAdapter types. It is hosted in a plain
 * TypePickerPanel with no URL-panel caption.
 */
namespace DevExpress.XtraReports.Design {
	using System;
	using DevExpress.Design.TypePickEditor;
	using DevExpress.XtraReports.Localization;

	public class DataAdapterEditor : TreeViewTypePickEditor {
		protected override TypePickerTreeView CreateTypePicker(IServiceProvider provider) {
			return new DataPickerTreeView(typeof(System.Data.IDataAdapter), ReportStringIdExtensions.GetString(ReportStringId.DataPicker_Root));
		}
		protected override TypePickerPanel CreatePickerPanel(TypePickerTreeView picker, IServiceProvider provider) {
			return new TypePickerPanel(picker);
		}
	}
}
