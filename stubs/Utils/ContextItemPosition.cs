/*
 * Stand-in for the UI suite's positions of a context button in its panel.
 */
namespace DevExpress.Utils {
	public enum ContextItemPosition {
		Default,
		Near,
		Center,
		Far
	}
}
