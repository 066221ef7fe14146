/*
 * Stand-in for the printing library's localized string ids.
 */
namespace DevExpress.XtraPrinting.Localization {
	public enum PreviewStringId {
		PredefinedParameters_CustomValuesDescription
	}
}
