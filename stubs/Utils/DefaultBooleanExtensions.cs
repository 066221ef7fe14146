/*
 * Stand-in for the UI-control suite's conversion of its three-state boolean to bool.
 */
namespace DevExpress.Utils {
	public static partial class DefaultBooleanExtensions {
		public static bool ToBoolean(this DefaultBoolean value, bool defaultValue) {
			if(value == DefaultBoolean.Default)
				return defaultValue;
			return value == DefaultBoolean.True;
		}
	}
}
