/*
 * View contract of the static-list settings: a look-up settings view whose values are a list
 * edited in place.
 */
namespace DevExpress.XtraReports.Design.ParameterEditor {
	public interface IParameterEditorStaticListSettingsView : IParameterEditorLookUpSettingsView, IParameterEditorStaticLookUpValuesView {
	}
}
