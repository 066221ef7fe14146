/*
 * Stand-in for the UI-control suite's three-state boolean and its conversion to bool.
 */
namespace DevExpress.Utils {
	public enum DefaultBoolean {
		True,
		False,
		Default
	}
	public static class DefaultBooleanExtensions {
		public static bool ToBoolean(this DefaultBoolean value, bool defaultValue) {
			if(value == DefaultBoolean.Default)
				return defaultValue;
			return value == DefaultBoolean.True;
		}
	}
}
