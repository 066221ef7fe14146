/*
 * Stand-in for the UI suite's localizer base: gives the text for a string id.
 */
namespace DevExpress.Utils.Localization {
	public abstract partial class XtraLocalizer<T> where T : struct {
		public abstract string GetLocalizedString(T id);
	}
}
