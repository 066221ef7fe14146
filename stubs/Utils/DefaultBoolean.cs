/*
 * Stand-in for the UI-control suite's three-state boolean and its conversion to bool.
 */
namespace DevExpress.Utils {
	public enum DefaultBoolean {
		True,
		False,
		Default
	}
}
