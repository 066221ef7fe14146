/*
 * Stand-in for the reporting engine's kinds of parameter value source.
 */
namespace DevExpress.XtraReports.Parameters {
	public enum ValueSourceSettingsType {
		None,
		CustomValues,
		DynamicList,
		StaticList,
		StaticRange
	}
}
